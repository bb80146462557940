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
            // The cast needs an int result; when no stock row matches, the query returns null and
            // the cast throws.
            return (int)DBHelper.GetObjectBysql(str);
        }
    }
}
