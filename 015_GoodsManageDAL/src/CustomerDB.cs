/*
 * Customer inserts, updates, deletes and queries are all routed through DBHelper. Queries return
 * the first table of the DataSet built from a SQL string. Add, update and delete each fill a typed
 * SqlParameter array from a Customer model or an id and pass it with a command name to
 * DBHelper.ExecuteCommand. The methods share no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;


namespace GoodsManageDAL
{
    public class CustomerDB
    {
        public DataTable GetCustomerInfo(string sql)
        {
            // Only the first table is returned, so a query that yields no table makes Tables[0]
            // throw.
            DataSet ds = DBHelper.GetDataSet(sql);
            return ds.Tables[0];
        }

        //用户添加
        public int CustomerAdd(Customer model)
        {
            // Values below are assigned by array index, so inserting a parameter shifts every
            // later assignment.
            SqlParameter[] prams = {
			new SqlParameter("@CustomerID",SqlDbType.Int,4),
			new SqlParameter("@Name",SqlDbType.NVarChar,20),
			new SqlParameter("@Sex",SqlDbType.NVarChar,4),
			new SqlParameter("@Birthday",SqlDbType.DateTime),
			new SqlParameter("@PhoneH",SqlDbType.NVarChar,20),
			new SqlParameter("@PhoneM",SqlDbType.NVarChar,20),
            new SqlParameter("@Address",SqlDbType.NVarChar,200),
			new SqlParameter("@Remark",SqlDbType.NVarChar,200)
			};
            // CustomerID is an output here and is given no value; the executed command fills it
            // with the new row's id.
            prams[0].Direction = ParameterDirection.Output;
            prams[1].Value = model.Name;
            prams[2].Value = model.Sex;
            prams[3].Value = model.Birthday;
            prams[4].Value = model.PhoneH;
            prams[5].Value = model.PhoneM;
            prams[6].Value = model.Address;
            prams[7].Value = model.Remark;
            DBHelper.ExecuteCommand("Customer_ADD", prams);
            // The cast throws if the command leaves the output as DBNull.
            return (int)prams[0].Value;
        }

        //用户更新
        public int CustomerUpdate(Customer model)
        {
            SqlParameter[] prams = {
			new SqlParameter("@CustomerID",SqlDbType.Int,4),
			new SqlParameter("@Name",SqlDbType.NVarChar,20),
			new SqlParameter("@Sex",SqlDbType.NVarChar,4),
			new SqlParameter("@Birthday",SqlDbType.DateTime),
			new SqlParameter("@PhoneH",SqlDbType.NVarChar,20),
			new SqlParameter("@PhoneM",SqlDbType.NVarChar,20),
            new SqlParameter("@Address",SqlDbType.NVarChar,200),
			new SqlParameter("@Remark",SqlDbType.NVarChar,200)
			};
            // Unlike in CustomerAdd, CustomerID is an input that picks the row to change.
            prams[0].Value = model.CustomerID;
            prams[1].Value = model.Name;
            prams[2].Value = model.Sex;
            prams[3].Value = model.Birthday;
            prams[4].Value = model.PhoneH;
            prams[5].Value = model.PhoneM;
            prams[6].Value = model.Address;
            prams[7].Value = model.Remark;
            return DBHelper.ExecuteCommand("Customer_Update", prams);
        }

        //用户删除
        public int CustomerDelete(int customerid)
        {
            SqlParameter[] prams = {
			new SqlParameter("@CustomerID",SqlDbType.Int,4)
			};
            prams[0].Value = customerid;
            // Returns the integer that DBHelper.ExecuteCommand gives back.
            return DBHelper.ExecuteCommand("Customer_Delete", prams);
        }
    }


}
