/*
 * Handles goods stock records. Three read methods pass caller-built SQL to DBHelper and return a
 * DataTable, a full DataSet, or an open SqlDataReader. Three write methods call the Goods_ADD,
 * Goods_Update and Goods_Delete stored procedures. Add and update share one fourteen-parameter
 * layout filled from a Goods model in the same order, so a column added to the procedures has to
 * be added to both arrays and both index lists. Goods are keyed by a string GoodsID that the
 * caller supplies, not by a key the database generates.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;

namespace GoodsManageDAL
{
    /// <summary>
    /// 库存
    /// </summary>
    public class GoodsDB
    {
        //调用SQL读取方法得到库存信息
        public DataTable GetGoodsInfo(string sql)
        {
            // Only the first result set is returned, and any further tables are dropped. Indexing
            // throws if the query yields no result set at all.
            return DBHelper.GetDataSet(sql).Tables[0];
        }

        //得到库存售出运算信息，返回DataSet
        public DataSet GetGoodsInMoney(string sql)
        {
            return DBHelper.GetDataSet(sql);
        }

        //读取数据的SQLReader
        public SqlDataReader GetGoodsUserInfo(string sql)
        {
            // The reader stays open on the shared connection and must be closed before DBHelper
            // runs another command.
            return DBHelper.GetReader(sql);
        }

        //库存添加
        public int GoodsAdd(Goods model)
        {
            // Parameters reach the procedure by name, so the order here matters only for the
            // sparam indexes below. String values longer than a declared size are cut to that size
            // when sent.
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@GoodsID",SqlDbType.NVarChar,20),
                new SqlParameter("@UserID",SqlDbType.Int,4),
                new SqlParameter("@CompanyName",SqlDbType.NVarChar,100),
                new SqlParameter("@DepotName",SqlDbType.NVarChar,20),
                new SqlParameter("@GoodsName",SqlDbType.NVarChar,50),
                new SqlParameter("@GoodsNum",SqlDbType.Int,4),
                new SqlParameter("@GoodsUnit",SqlDbType.NVarChar,20),
                new SqlParameter("@GoodsTime",SqlDbType.DateTime),
                new SqlParameter("@GoodsSpec",SqlDbType.NVarChar,20),               
                new SqlParameter("@GoodsPrice",SqlDbType.Money,8),
                new SqlParameter("@SellPrice",SqlDbType.Money,8),
                new SqlParameter("@NeedPay",SqlDbType.Money,8),               
                new SqlParameter("@HasPay",SqlDbType.Money,8),
                new SqlParameter("@Remark",SqlDbType.NVarChar,200)
            };
            // GoodsID comes from the model, so the caller must create it, unlike the ids generated
            // in CompanyAdd and UserAdd.
            sparam[0].Value = model.GoodsID;            
            sparam[1].Value = model.UserID;
            sparam[2].Value = model.CompanyName;
            sparam[3].Value = model.DepotName;
            sparam[4].Value = model.GoodsName;
            sparam[5].Value = model.GoodsNum;
            sparam[6].Value = model.GoodsUnit;
            // SQL DateTime has a narrower range than .NET DateTime, so a default DateTime.MinValue
            // is rejected when the command runs.
            sparam[7].Value = model.GoodsTime;
            sparam[8].Value = model.GoodsSpec;
            sparam[9].Value = model.GoodsPrice;
            sparam[10].Value = model.SellPrice;
            sparam[11].Value = model.NeedPay;
            sparam[12].Value = model.HasPay;
            sparam[13].Value = model.Remark;

            // Returns whatever ExecuteNonQuery reports for Goods_ADD, normally the number of rows
            // affected.
            return DBHelper.ExecuteCommand("Goods_ADD",sparam);            
        }

        //更新信息
        public int GoodsUpdate(Goods model)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@GoodsID",SqlDbType.NVarChar,20),
                new SqlParameter("@UserID",SqlDbType.Int,4),
                new SqlParameter("@CompanyName",SqlDbType.NVarChar,100),
                new SqlParameter("@DepotName",SqlDbType.NVarChar,20),
                new SqlParameter("@GoodsName",SqlDbType.NVarChar,50),
                new SqlParameter("@GoodsNum",SqlDbType.Int,4),
                new SqlParameter("@GoodsUnit",SqlDbType.NVarChar,20),
                new SqlParameter("@GoodsTime",SqlDbType.DateTime),
                new SqlParameter("@GoodsSpec",SqlDbType.NVarChar,20),               
                new SqlParameter("@GoodsPrice",SqlDbType.Money,8),
                new SqlParameter("@SellPrice",SqlDbType.Money,8),
                new SqlParameter("@NeedPay",SqlDbType.Money,8),               
                new SqlParameter("@HasPay",SqlDbType.Money,8),
                new SqlParameter("@Remark",SqlDbType.NVarChar,200)
            };
            // Uses the same layout and index order as GoodsAdd; here GoodsID selects the existing
            // row that Goods_Update changes.
            sparam[0].Value = model.GoodsID;
            sparam[1].Value = model.UserID;
            sparam[2].Value = model.CompanyName;
            sparam[3].Value = model.DepotName;
            sparam[4].Value = model.GoodsName;
            sparam[5].Value = model.GoodsNum;
            sparam[6].Value = model.GoodsUnit;
            sparam[7].Value = model.GoodsTime;
            sparam[8].Value = model.GoodsSpec;
            sparam[9].Value = model.GoodsPrice;
            sparam[10].Value = model.SellPrice;
            sparam[11].Value = model.NeedPay;
            sparam[12].Value = model.HasPay;
            sparam[13].Value = model.Remark;

            return DBHelper.ExecuteCommand("Goods_Update", sparam);
        }

        //删除信息
        public int GoodsDelete(string goodsid)
        {
            // The key is declared as NVarChar 50, while add and update declare GoodsID as NVarChar
            // 20.
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@GoodsID",SqlDbType.NVarChar,50)
            };

            sparam[0].Value = goodsid;

            // A result of 0 means no row matched the id, when the procedure reports row counts.
            return DBHelper.ExecuteCommand("Goods_Delete", sparam);
        }
    }
}
