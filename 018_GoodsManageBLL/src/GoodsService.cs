/*
 * Builds SQL for the Goods table and the GoodsUserView view and passes it to one GoodsDB instance.
 * The listing returns a captioned table and the money queries return DataSets of computed amounts.
 * Two lookups read a single row through a SqlDataReader and close it before returning a string.
 * Writes forward a Goods object or ID and return GoodsDB's int result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class GoodsService
    {
        GoodsDB gdb = new GoodsDB();
        /// <summary>
        /// 获得所有商品信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetGoodsByCondition()
        {
            string sql = "SELECT GoodsID as 商品ID,GoodsName as 商品名称,GoodsTime as 进货日期,CompanyName as 供应商名称";
            sql += ",GoodsNum as 进货数量,GoodsUnit as 商品单位,GoodsPrice as 商品进价,DepotName as 所属仓库,GoodsSpec as 商品规格";
            sql += ",SellPrice as 销售价格,NeedPay as 应付金额,HasPay as 实付金额,Remark as 备注 FROM Goods order by GoodsID desc";
            return gdb.GetGoodsInfo(sql);
        }
        public DataSet GetGoodsInMoney(string goodsid)
        {
            // Both amounts are computed per record: purchase amount is GoodsNum*GoodsPrice and
            // profit is GoodsNum*(SellPrice-GoodsPrice). For 10 units bought at 5 and sold at 8,
            // that gives 50 and 30.
            string sql = "SELECT GoodsNum*GoodsPrice AS 商品进价金额,GoodsNum*(SellPrice-GoodsPrice) AS 商品盈利额";
            // The ID is compared as a quoted string literal with its single quotes doubled; a null
            // ID becomes empty.
            sql += " FROM Goods WHERE GoodsID = '" + (goodsid ?? "").Replace("'", "''") + "'";
            return gdb.GetGoodsInMoney(sql);
        }
        public DataSet GetGoodsTotalMoney()
        {
            // The inner query computes both amounts for each row, and the outer query sums them
            // into one row of two unnamed columns. On an empty table, SUM yields NULL for both
            // columns.
            string sql = "SELECT SUM(商品进价金额),SUM(商品盈利额) FROM (SELECT GoodsNum*GoodsPrice AS 商品进价金额,GoodsNum*(SellPrice-GoodsPrice) AS 商品盈利额 FROM Goods) DERIVEDTBL";
            return gdb.GetGoodsInMoney(sql);
        }
        /// <summary>
        /// 根据商品编号获得该商品登记员工姓名
        /// </summary>
        /// <param name="goodsid"></param>
        /// <returns></returns>
        public string GetGoodsUserNameById(string goodsid)
        {
            string username = "";
            string sql = "select * from GoodsUserView where GoodsID='" + (goodsid ?? "").Replace("'", "''") + "'";
            SqlDataReader reader = gdb.GetGoodsUserInfo(sql);
            // Read moves to the first row if there is one. HasRows then decides whether Name is
            // read; otherwise the empty string is returned.
            reader.Read();
            if (reader.HasRows)
            { 
                username=reader["Name"].ToString();
            }
            reader.Close();
            return username;
        }
        public string GetLastGoodsId()
        {
            string goodsid="";
            // Takes the first row in descending GoodsID order; when Goods has no rows, the method
            // returns an empty string.
            string sql = "select top 1 * from Goods order by GoodsID desc";
            SqlDataReader reader = gdb.GetGoodsUserInfo(sql);
            reader.Read();
            if (reader.HasRows)
            {
                goodsid = reader["GoodsID"].ToString();
            
            }
            reader.Close();
            return goodsid;
        }
        /// <summary>
        /// 增加一条进货记录信息
        /// </summary>
        /// <param name="gd">进货对象</param>
        /// <returns></returns>
        public int AddGoods(Goods gd)
        {
            return gdb.GoodsAdd(gd);
        }
        /// <summary>
        /// 修改进货记录信息
        /// </summary>
        /// <param name="gd">进货对象</param>
        /// <returns></returns>
        public int UpdateGoods(Goods gd)
        {
            return gdb.GoodsUpdate(gd);
        }
        /// <summary>
        /// 删除一条进货记录信息
        /// </summary>
        /// <param name="goodsid">进货对象编号</param>
        /// <returns></returns>
        public int DeleteGoods(string goodsid)
        {
            return gdb.GoodsDelete(goodsid);
        }
       
    }
}
