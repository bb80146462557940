/*
 * Looks up users in UserView for login and per-user details. Both methods build parameterized
 * commands directly on DBHelper's shared connection instead of using its helper methods. The login
 * method returns an open reader over rows that match login name, password and SysUserSort
 * together. GetUserPermition fills a DataSet with every column for one login name.
 */
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;

namespace GoodsManageDAL
{
    /// <summary>
    /// 用户视图UserView操作类
    /// </summary>
    public class UserViewDB
    {
        //检查前台登陆用户信息
        public SqlDataReader GetUserLoginInfo(string username, string userpwd, string sysusersort)
        {
            string sql = "SELECT UserID,SysLoginName,Pwd,SysUserSort,PopedomID FROM UserView WHERE SysLoginName=@SysLoginName";
            sql += " AND Pwd=@Pwd AND SysUserSort=@SysUserSort";

            SqlCommand cmd = new SqlCommand(sql, DBHelper.Connection);
            // Null arguments are sent as empty strings, because a parameter whose value is null is
            // not sent and the query would then fail.
            cmd.Parameters.AddWithValue("@SysLoginName", username ?? "");
            cmd.Parameters.AddWithValue("@Pwd", userpwd ?? "");
            cmd.Parameters.AddWithValue("@SysUserSort", sysusersort ?? "");

            // The reader is left open on the shared connection for the caller to close. When
            // nothing matches, its first Read returns false.
            return cmd.ExecuteReader();
        }
        //得到用户的信息DataSet
        public DataSet GetUserPermition(string sysloginname)
        {
            string sql = "SELECT * FROM UserView WHERE SysLoginName = @SysLoginName";

            SqlDataAdapter sda = new SqlDataAdapter(sql, DBHelper.Connection);
            sda.SelectCommand.Parameters.AddWithValue("@SysLoginName", sysloginname ?? "");
            DataSet ds = new DataSet();
            sda.Fill(ds);
            return ds;
        }
    }
}
