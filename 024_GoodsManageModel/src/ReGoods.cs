/*
 * Holds one record's fields as plain properties with no logic; it carries a string GoodsID beside
 * its own string ReGoodsID, plus int StockID, UserID and CustomerID.
 */
using System;

namespace GoodsManageModel
{
    /// <summary>
    /// 退货单
    /// </summary>
    public class ReGoods
    {
        public string ReGoodsID { get; set; }
        public int StockID { get; set; }
        public string GoodsID { get; set; }
        public int UserID { get; set; }
        public int CustomerID { get; set; }
        public string CompanyName { get; set; }
        public string DepotName { get; set; }
        public string ReGoodsName { get; set; }
        public string ReGoodsSpec { get; set; }
        public DateTime ReGoodsTime { get; set; }
        public int ReGoodsNum { get; set; }
        public string ReGoodsUnit { get; set; }
        /// <summary>
        /// Money fields are decimal; nothing here derives NeedPay from ReGoodsPrice and ReGoodsNum.
        /// </summary>
        public decimal ReGoodsPrice { get; set; }
        public decimal NeedPay { get; set; }
        public decimal HasPay { get; set; }
        public string ReGoodsResult { get; set; }
        public int ReGoodsSort { get; set; }
    }
}
