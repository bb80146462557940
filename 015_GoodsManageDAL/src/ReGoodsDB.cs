/*
 * Manages return-of-goods records in the same way GoodsDB manages stock. Reads hand caller-built
 * SQL to DBHelper and return a DataTable or an open reader. Writes go to the ReGoods_ADD,
 * ReGoods_Update and ReGoods_Delete procedures. Add and update fill the same seventeen parameters
 * from a ReGoods model, carrying StockID, GoodsID, UserID and CustomerID alongside the descriptive
 * and money fields. Results are whatever ExecuteNonQuery reports; no generated key is read back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;

namespace GoodsManageDAL
{
    /// <summary>
    /// 退货单
    /// </summary>
    public class ReGoodsDB
    {
        //调用SQL读取方法得到退货单信息
        public DataTable GetReGoodsInfo(string sql)
        {
            // Only the first result set is kept, and indexing throws when the query yields no
            // result set.
            return DBHelper.GetDataSet(sql).Tables[0];
        }

        //读取数据
        public SqlDataReader GetReGoods(string sql)
        {
            // The reader keeps the shared connection busy until the caller closes it.
            return DBHelper.GetReader(sql);
        }

        //退货单添加
        public int ReGoodsAdd(ReGoods model)
        {
            // Names and sizes must match ReGoods_ADD. Strings longer than the declared size are
            // cut on sending, so ReGoodsResult keeps at most 400 characters.
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@ReGoodsID",SqlDbType.NVarChar,20),
                new SqlParameter("@StockID",SqlDbType.Int,4),
                new SqlParameter("@GoodsID",SqlDbType.NVarChar,20),
                new SqlParameter("@UserID",SqlDbType.Int,4),
                new SqlParameter("@CustomerID",SqlDbType.Int,4),
                new SqlParameter("@CompanyName",SqlDbType.NVarChar,100),
                new SqlParameter("@DepotName",SqlDbType.NVarChar,20),
                new SqlParameter("@ReGoodsName",SqlDbType.NVarChar,20),
                new SqlParameter("@ReGoodsSpec",SqlDbType.NVarChar,20),               
                new SqlParameter("@ReGoodsTime",SqlDbType.DateTime),
                new SqlParameter("@ReGoodsNum",SqlDbType.Int,4),
                new SqlParameter("@ReGoodsUnit",SqlDbType.NVarChar,20),               
                new SqlParameter("@ReGoodsPrice",SqlDbType.Money,8),
                new SqlParameter("@NeedPay",SqlDbType.Money,8),
                new SqlParameter("@HasPay",SqlDbType.Money,8),
                new SqlParameter("@ReGoodsResult",SqlDbType.NVarChar,400),
                new SqlParameter("@ReGoodsSort",SqlDbType.Int,4)
            };

            // ReGoodsID comes from the model rather than an output parameter, so the caller must
            // create it before calling.
            sparam[0].Value = model.ReGoodsID;
            sparam[1].Value = model.StockID;            
            sparam[2].Value = model.GoodsID;            
            sparam[3].Value = model.UserID;
            sparam[4].Value = model.CustomerID;
            sparam[5].Value = model.CompanyName;
            sparam[6].Value = model.DepotName;
            sparam[7].Value = model.ReGoodsName;
            sparam[8].Value = model.ReGoodsSpec;
            // ReGoodsTime is sent as SQL DateTime, whose range is narrower than .NET DateTime, so
            // DateTime.MinValue is rejected when the command runs.
            sparam[9].Value = model.ReGoodsTime;
            sparam[10].Value = model.ReGoodsNum;
            sparam[11].Value = model.ReGoodsUnit;
            sparam[12].Value = model.ReGoodsPrice;
            sparam[13].Value = model.NeedPay;
            sparam[14].Value = model.HasPay;
            sparam[15].Value = model.ReGoodsResult;
            sparam[16].Value = model.ReGoodsSort;

            // Returns the ExecuteNonQuery result for ReGoods_ADD, normally the rows affected.
            return DBHelper.ExecuteCommand("ReGoods_ADD",sparam);            
        }

        //退货单更新
        public int ReGoodsUpdate(ReGoods model)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@ReGoodsID",SqlDbType.NVarChar,20),
                new SqlParameter("@StockID",SqlDbType.Int,4),
                new SqlParameter("@GoodsID",SqlDbType.NVarChar,20),
                new SqlParameter("@UserID",SqlDbType.Int,4),
                new SqlParameter("@CustomerID",SqlDbType.Int,4),
                new SqlParameter("@CompanyName",SqlDbType.NVarChar,100),
                new SqlParameter("@DepotName",SqlDbType.NVarChar,20),
                new SqlParameter("@ReGoodsName",SqlDbType.NVarChar,20),
                new SqlParameter("@ReGoodsSpec",SqlDbType.NVarChar,20),               
                new SqlParameter("@ReGoodsTime",SqlDbType.DateTime),
                new SqlParameter("@ReGoodsNum",SqlDbType.Int,4),
                new SqlParameter("@ReGoodsUnit",SqlDbType.NVarChar,20),               
                new SqlParameter("@ReGoodsPrice",SqlDbType.Money,8),
                new SqlParameter("@NeedPay",SqlDbType.Money,8),
                new SqlParameter("@HasPay",SqlDbType.Money,8),
                new SqlParameter("@ReGoodsResult",SqlDbType.NVarChar,400),
                new SqlParameter("@ReGoodsSort",SqlDbType.Int,4)
            };
            // Mirrors ReGoodsAdd index for index; here ReGoodsID selects the row that
            // ReGoods_Update changes.
            sparam[0].Value = model.ReGoodsID;
            sparam[1].Value = model.StockID;   
            sparam[2].Value = model.GoodsID;            
            sparam[3].Value = model.UserID;
            sparam[4].Value = model.CustomerID;
            sparam[5].Value = model.CompanyName;
            sparam[6].Value = model.DepotName;
            sparam[7].Value = model.ReGoodsName;
            sparam[8].Value = model.ReGoodsSpec;
            sparam[9].Value = model.ReGoodsTime;
            sparam[10].Value = model.ReGoodsNum;
            sparam[11].Value = model.ReGoodsUnit;
            sparam[12].Value = model.ReGoodsPrice;
            sparam[13].Value = model.NeedPay;
            sparam[14].Value = model.HasPay;
            sparam[15].Value = model.ReGoodsResult;
            sparam[16].Value = model.ReGoodsSort;

            return DBHelper.ExecuteCommand("ReGoods_Update", sparam);
        }

        //退货单删除
        public int ReGoodsDelete(string regoodsid)
        {
            // The id is declared as NVarChar 50, while add and update use 20 for ReGoodsID.
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@ReGoodsID",SqlDbType.NVarChar,50)
            };

            sparam[0].Value = regoodsid;

            // A result of 0 means no return record matched, when the procedure reports row counts.
            return DBHelper.ExecuteCommand("ReGoods_Delete", sparam);
        }
    }
}
