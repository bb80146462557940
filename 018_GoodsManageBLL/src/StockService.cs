using System;
using System.Linq;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class StockService
    {
        public int GetStockNub(string goodsid)
        {
            // The id is put inside quotes with its single quotes doubled.
            string str = "select StockNum from Stock where GoodsID='" + (goodsid ?? "").Replace("'", "''") + "'";
            // When no stock row matches, the query returns null, which converts to zero stock.
            return Convert.ToInt32(DBHelper.GetObjectBysql(str));
        }
    }
}
