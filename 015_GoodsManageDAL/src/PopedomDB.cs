/*
 * Lists each distinct SysUserSort value in Popedom as a one-column DataTable, with one row per
 * value.
 */
using System.Data;

namespace GoodsManageDAL
{
    /// <summary>
    /// 权限操作类
    /// </summary>
    public class PopedomDB
    {
        //返回系统类型表
        public DataTable GetSysUserSort()
        {
            string sql = "SELECT DISTINCT SysUserSort FROM Popedom";
            
            return DBHelper.GetDataSet(sql).Tables[0];
        }
    }
}
