/*
 * Passes a caller-built SQL query to DBHelper and returns the resulting DataSet for depot
 * listings.
 */
using System.Data;

namespace GoodsManageDAL
{
    /// <summary>
    /// 仓库操作类
    /// </summary>
    public class DepotDB
    {
        //得到仓库列表
        public DataSet GetDepotList(string sql)
        {
            return DBHelper.GetDataSet(sql);
        }
    }
}
