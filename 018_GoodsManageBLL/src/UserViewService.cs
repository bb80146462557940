/*
 * Checks login details through UserViewDB and, on a match, copies the user's details into Property
 * for other code to read. It also forwards permission lookups by login name.
 */
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class UserViewService
    {
        UserViewDB uvdb = new UserViewDB();
        /// <summary>
        /// 验证登陆名和密码
        /// </summary>
        /// <param name="username"></param>
        /// <param name="userpwd"></param>
        /// <param name="sysusersort"></param>
        /// <returns></returns>
        public bool ValidateIsUser(string username, string userpwd, string sysusersort)
        {
            SqlDataReader read = uvdb.GetUserLoginInfo(username,userpwd,sysusersort);                    
            // Read advances to the first matching row. Only when such a row exists are the name,
            // PopedomID, UserID and Pwd stored, so a failed check leaves earlier Property values
            // in place.
            read.Read();
            if (read.HasRows)
            { 
                Property.SendNameValue=username;
                Property.SendPopedomValue = read["PopedomID"].ToString();
                Property.SendUserIDValue=read["UserID"].ToString();
                Property.SavePassword = read["Pwd"].ToString();
                read.Close();
                return true;
            }
            else
            {
                read.Close();
                return false;
            }
        }
        public DataSet GetUserPermition(string userloginname)
        {
            return uvdb.GetUserPermition(userloginname);
        }
    }
}
