/*
 * Runs a caller-built SQL query through DBHelper and returns the whole DataSet for unit listings.
 */
using System.Data;

namespace GoodsManageDAL
{
    /// <summary>
    /// 单位操作类
    /// </summary>
    public class UnitDB
    {
        //得到单位列表
        public DataSet GetUnitList(string sql)
        {
            return DBHelper.GetDataSet(sql);
        }
    }
}
