/*
 * Holds one record's fields as plain get/set properties with no logic or checks.
 */
using System;

namespace GoodsManageModel
{
    /// <summary>
    /// 进货记录
    /// </summary>
    public class Goods
    {
        public string GoodsID { get; set; }
        public int UserID { get; set; }
        public string CompanyName { get; set; }
        public string DepotName { get; set; }
        public string GoodsName { get; set; }
        public int GoodsNum { get; set; }
        public string GoodsUnit { get; set; }
        public DateTime GoodsTime { get; set; }
        public string GoodsSpec { get; set; }
        /// <summary>
        /// Money fields are decimal, so amounts like 0.10 stay exact; nothing here derives NeedPay
        /// or HasPay from the prices and GoodsNum.
        /// </summary>
        public decimal GoodsPrice { get; set; }
        public decimal SellPrice { get; set; }
        public decimal NeedPay { get; set; }
        public decimal HasPay { get; set; }
        public string Remark { get; set; }
    }
}
