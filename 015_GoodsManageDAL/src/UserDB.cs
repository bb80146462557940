/*
 * Reads and writes user accounts. GetUserInfo hands caller-built SQL to DBHelper. Add, update and
 * delete call UserInfo_ADD, UserInfo_Update and UserInfo_Delete with twelve parameters taken from
 * a UserInfo model. UserAdd, like CompanyAdd, gets the new UserID through an output parameter and
 * returns it. Update and delete return the ExecuteNonQuery count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;

namespace GoodsManageDAL
{
    /// <summary>
    /// 用户操作类
    /// </summary>
    public class UserDB
    {
        //返回用户信息的DataSet
        public DataSet GetUserInfo(string sql)
        {
            return DBHelper.GetDataSet(sql);
        }


        //用户信息ADD
        public int UserAdd(UserInfo model)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@UserID",SqlDbType.Int,4),
                new SqlParameter("@Name",SqlDbType.NVarChar,20),
                new SqlParameter("@SysLoginName",SqlDbType.NVarChar,20),               
                new SqlParameter("@Pwd",SqlDbType.NVarChar,100),
                new SqlParameter("@Sex",SqlDbType.NVarChar,20),
                new SqlParameter("@Birthday",SqlDbType.DateTime),               
                new SqlParameter("@Department",SqlDbType.NVarChar,20),
                new SqlParameter("@Post",SqlDbType.NVarChar,20),
                new SqlParameter("@PhoneH",SqlDbType.NVarChar,20),               
                new SqlParameter("@PhoneM",SqlDbType.NVarChar,20),
                new SqlParameter("@Address",SqlDbType.NVarChar,200),   
                new SqlParameter("@PopedomID",SqlDbType.Int,4)
            };
            // @UserID is an output that UserInfo_ADD fills with the new id. DBHelper leaves output
            // parameters without a value, so none is sent.
            sparam[0].Direction = ParameterDirection.Output;
            sparam[1].Value = model.Name;
            sparam[2].Value = model.SysLoginName;
            // Pwd is sent exactly as held in the model, cut to 100 characters if it is longer.
            sparam[3].Value = model.Pwd;
            sparam[4].Value = model.Sex;
            // Birthday is sent as SQL DateTime, so a default DateTime.MinValue is rejected when
            // the command runs.
            sparam[5].Value = model.Birthday;
            sparam[6].Value = model.Department;
            sparam[7].Value = model.Post;
            sparam[8].Value = model.PhoneH;
            sparam[9].Value = model.PhoneM;
            sparam[10].Value = model.Address;
            sparam[11].Value = model.PopedomID;

            DBHelper.ExecuteCommand("UserInfo_ADD", sparam);
            // The output value is available only after ExecuteCommand returns. The cast throws if
            // the procedure returns DBNull.
            return (int)sparam[0].Value;
        }

        //用户信息Update
        public int UserUpdate(UserInfo model)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@UserID",SqlDbType.Int,4),
                new SqlParameter("@Name",SqlDbType.NVarChar,20),
                new SqlParameter("@SysLoginName",SqlDbType.NVarChar,20),               
                new SqlParameter("@Pwd",SqlDbType.NVarChar,100),
                new SqlParameter("@Sex",SqlDbType.NVarChar,20),
                new SqlParameter("@Birthday",SqlDbType.DateTime),               
                new SqlParameter("@Department",SqlDbType.NVarChar,20),
                new SqlParameter("@Post",SqlDbType.NVarChar,20),
                new SqlParameter("@PhoneH",SqlDbType.NVarChar,20),             
                new SqlParameter("@PhoneM",SqlDbType.NVarChar,20),
                new SqlParameter("@Address",SqlDbType.NVarChar,200),  
                new SqlParameter("@PopedomID",SqlDbType.Int,4)
            };
            // In an update, UserID is an input that selects the account to change.
            sparam[0].Value = model.UserID;
            sparam[1].Value = model.Name;
            sparam[2].Value = model.SysLoginName;
            sparam[3].Value = model.Pwd;
            sparam[4].Value = model.Sex;
            sparam[5].Value = model.Birthday;
            sparam[6].Value = model.Department;
            sparam[7].Value = model.Post;
            sparam[8].Value = model.PhoneH;
            sparam[9].Value = model.PhoneM;
            sparam[10].Value = model.Address;
            sparam[11].Value = model.PopedomID;

            return DBHelper.ExecuteCommand("UserInfo_Update", sparam);
        }

        //用户信息Delete
        public int UserDelete(int userid)
        {
            SqlParameter[] sparam = new SqlParameter[]
            {
                new SqlParameter("@UserID",SqlDbType.Int,4)
            };

            sparam[0].Value = userid;

            // Returns the ExecuteNonQuery count, so 0 means no user had that id when row counts
            // are on.
            return DBHelper.ExecuteCommand("UserInfo_Delete", sparam);
        }
    }
}
