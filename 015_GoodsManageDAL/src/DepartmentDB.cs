/*
 * Returns the whole Department table as the first DataTable of a DataSet that DBHelper fills.
 */
using System.Data;

namespace GoodsManageDAL
{
    /// <summary>
    /// 部门表
    /// </summary>
    public class DepartmentDB
    {
        //返回部门表
        public DataTable GetDepartment()
        {
            string sql = "SELECT * FROM Department";
            
            return DBHelper.GetDataSet(sql).Tables[0];
        }
    }
}
