/*
 * Maps customer records held in Company models to stored procedures through DBHelper. Reads take a
 * caller-built SQL string and return a DataSet. Add, update and delete pack Company fields into
 * typed SqlParameter arrays whose names must match Company_ADD, Company_Update and Company_Delete.
 * Add reads the new key back through an output parameter. Update and delete return the count that
 * ExecuteNonQuery reports, which is the rows affected, or -1 if the procedure suppresses row
 * counts.
 */
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;

namespace GoodsManageDAL
{
    /// <summary>
    /// 客户表
    /// </summary>
    public class CompanyDB
    {
        //返回客户DataSet
        public DataSet GetCompanyInfo(string sql)
        {
            return DBHelper.GetDataSet(sql);
        }


        //客户添加
        public int CompanyAdd(Company model)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@CompanyID",SqlDbType.Int,4),
                new SqlParameter("@CompanyName",SqlDbType.NVarChar,100),
                new SqlParameter("@CompanyDirector",SqlDbType.NVarChar,20),
                new SqlParameter("@CompanyPhone",SqlDbType.NVarChar,20),
                new SqlParameter("@CompanyFax",SqlDbType.NVarChar,20),
                new SqlParameter("@CompanyAddress",SqlDbType.NVarChar,200),
                new SqlParameter("@CompanyRemark",SqlDbType.NVarChar,400)
            };

            // @CompanyID is marked Output so Company_ADD can hand back the new key. DBHelper
            // replaces null values with DBNull only on Input and InputOutput parameters, so this
            // one is left untouched.
            sparam[0].Direction = ParameterDirection.Output;
            sparam[1].Value = model.CompanyName;
            sparam[2].Value = model.CompanyDirector;
            sparam[3].Value = model.CompanyPhone;
            sparam[4].Value = model.CompanyFax;
            sparam[5].Value = model.CompanyAddress;
            sparam[6].Value = model.CompanyRemark;


            DBHelper.ExecuteCommand("Company_ADD", sparam);
            // This is read only after ExecuteCommand returns, when ADO.NET has filled the output
            // value. The cast throws if the procedure leaves the value as DBNull.
            return (int)sparam[0].Value;      
        }

        //客户信息Update
        public int CompanyUpdate(Company model)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@CompanyID",SqlDbType.Int,4),
                new SqlParameter("@CompanyName",SqlDbType.NVarChar,100),
                new SqlParameter("@CompanyDirector",SqlDbType.NVarChar,20),
                new SqlParameter("@CompanyPhone",SqlDbType.NVarChar,20),
                new SqlParameter("@CompanyFax",SqlDbType.NVarChar,20),
                new SqlParameter("@CompanyAddress",SqlDbType.NVarChar,200),
                new SqlParameter("@CompanyRemark",SqlDbType.NVarChar,400)
            };
            // Here @CompanyID is an input that selects the row to change, unlike CompanyAdd, where
            // the same parameter is an output.
            sparam[0].Value = model.CompanyID;
            sparam[1].Value = model.CompanyName;
            sparam[2].Value = model.CompanyDirector;          
            sparam[3].Value = model.CompanyPhone;
            sparam[4].Value = model.CompanyFax;
            sparam[5].Value = model.CompanyAddress;
            sparam[6].Value = model.CompanyRemark;

            return DBHelper.ExecuteCommand("Company_Update", sparam);
        }

        //客户信息Delete
        public int CompanyDelete(int companyid)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@CompanyID",SqlDbType.Int,4)
            };

            sparam[0].Value = companyid;

            // The procedure sees only the id. The result is the ExecuteNonQuery count, so 0 means
            // no row matched when row counts are on.
            return DBHelper.ExecuteCommand("Company_Delete", sparam);
        }
    }
}
