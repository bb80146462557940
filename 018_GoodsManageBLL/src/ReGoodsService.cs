/*
 * Builds SQL for the ReGoods table and runs it through one ReGoodsDB instance. The listing returns
 * a captioned DataTable, and the last-ID lookup reads one row through a SqlDataReader. Adds,
 * updates and deletes forward a ReGoods object or ID and return ReGoodsDB's int result.
 */
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class ReGoodsService
    {
        ReGoodsDB rgdb = new ReGoodsDB();
        /// <summary>
        /// 获得退货记录信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetRegoodslist()
        {
            string sql = "SELECT ReGoodsID as 退货ID,GoodsID as 进货ID,CompanyName as 供应商名称,ReGoodsName as 商品名称,ReGoodsTime as 退货日期,ReGoodsNum as 退货数量";
            sql += ",ReGoodsUnit as 商品单位,ReGoodsSpec as 商品规格,ReGoodsPrice as 进货价格,NeedPay as 应付金额,HasPay as 实付金额,ReGoodsResult as 退货原因";
            // Only rows whose ReGoodsSort equals the string '0' are listed. No ORDER BY is given,
            // so the database decides the row order.
            sql += " FROM ReGoods WHERE ReGoodsSort='0'";
            return rgdb.GetReGoodsInfo(sql); 
        }
        /// <summary>
        /// 获得最后的退货记录编号
        /// </summary>
        /// <returns></returns>
        public string GetLastReGoodsId()
        {
            string regoodsid = "";
            string strsql = "select top 1 * from ReGoods order by ReGoodsID desc";
            SqlDataReader dr = rgdb.GetReGoods(strsql);
            // Read advances to the first row, if any. With no rows, HasRows is false and the empty
            // string is returned after the reader is closed.
            dr.Read();
            if (dr.HasRows)
            { 
                regoodsid = dr["ReGoodsID"].ToString();

            }
            dr.Close();
            return regoodsid;
        }
        /// <summary>
        /// 增加一条退货记录
        /// </summary>
        /// <param name="rgd"></param>
        /// <returns></returns>
        public int AddReGoods(ReGoods rgd)
        {
            return rgdb.ReGoodsAdd(rgd);
        }
        /// <summary>
        /// 修改退货记录信息
        /// </summary>
        /// <param name="rgd"></param>
        /// <returns></returns>
        public int UpdateReGoods(ReGoods rgd)
        {
            return rgdb.ReGoodsUpdate(rgd);
        }
        /// <summary>
        /// 删除退货记录
        /// </summary>
        /// <param name="regoodsid"></param>
        /// <returns></returns>
        public int DeleteReGoods(string regoodsid)
        {
            return rgdb.ReGoodsDelete(regoodsid);
        }
    }
}
