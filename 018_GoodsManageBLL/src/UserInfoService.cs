/*
 * Builds SQL for the UserInfo table and runs it through one UserDB instance. The plain list
 * returns the first table of UserDB's DataSet, while both captioned queries return the whole
 * DataSet, so callers read Tables[0] themselves. The filtered search maps a Chinese heading to a
 * column and matches it with LIKE. Writes forward a UserInfo object or ID and return UserDB's int
 * result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class UserInfoService
    {
        UserDB udb=new UserDB();
        /// <summary>
        /// 取出用户详细信息数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserInfoList()
        {
            // Uses raw column names and returns every row, unsorted.
            string str = "select * from UserInfo";
            return udb.GetUserInfo(str).Tables[0];
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <returns></returns>
        public DataSet GetUserInfoByCondition()
        {
            string str = "SELECT UserID as 员工ID,Name as 员工姓名,Sex as 员工性别,Birthday as 出生日期,Department as 所属部门,Post as 所在职位";
            // Rows come back with the highest UserID first.
            str += ",PhoneH as 家庭电话,PhoneM as 手机号码,Address as 家庭住址 FROM UserInfo order by UserID desc";
            return udb.GetUserInfo(str);
        }
        
        /// <summary>
        /// 按条件取出有关数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="value">查询的字符</param>
        /// <returns></returns>
        public DataSet GetUserInfoByCondition(string condition, string value)
        {
            string str1="";
            string str = "SELECT UserID as 员工ID,Name as 员工姓名,Sex as 员工性别,Birthday as 出生日期,Department as 所属部门,Post as 所在职位";
            // The heading that selects Post is 员工职位, not the 所在职位 alias used in the column list,
            // so callers must pass 员工职位 to search by post.
            switch (condition)
            {
                case "员工姓名":
                    str1 = "Name";
                    break;
                case "员工性别":
                    str1 = "Sex";
                    break;
                case "所属部门":
                    str1 = "Department";
                    break;
                case "员工职位":
                    str1 = "Post";
                    break;
                default:
                    str1 = "";
                    break;
            }
            // Single quotes are doubled so the text stays inside the pattern literal. A null value
            // becomes empty, and '%%' matches every non-null value.
            string safeValue = (value ?? "").Replace("'", "''");
            str += ",PhoneH as 家庭电话,PhoneM as 手机号码,Address as 家庭住址 FROM UserInfo where " + str1 + " Like '%" + safeValue + "%'";

            return udb.GetUserInfo(str);
        }
        /// <summary>
        /// 增加一个用户
        /// </summary>
        /// <param name="user">用户对象</param>
        /// <returns></returns>
        public int AddUserInfo(UserInfo user)
        {
            return udb.UserAdd(user);
        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="user">用户对象</param>
        /// <returns></returns>
        public int UpdateUserInfo(UserInfo user)
        {
            return udb.UserUpdate(user);
        }
        /// <summary>
        /// 删除用户信息
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int DeleteUserInfo(int userid)
        {
            return udb.UserDelete(userid);
        }

    }
}
