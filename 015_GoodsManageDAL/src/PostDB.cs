/*
 * Returns every row and column of the Post table as the first DataTable of a DataSet that DBHelper
 * fills.
 */
using System.Data;

namespace GoodsManageDAL
{
    /// <summary>
    /// 职务表操作类
    /// </summary>
    public class PostDB
    {
        //返回职务表
        public DataTable GetPost()
        {
            string sql = "SELECT * FROM Post";
            
            return DBHelper.GetDataSet(sql).Tables[0];
        }
    }
}
