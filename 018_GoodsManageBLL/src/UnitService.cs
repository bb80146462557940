/*
 * Returns every row and column of the Unit table, taken from the first table of the DataSet that
 * UnitDB returns.
 */
using System.Data;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class UnitService
    {
        UnitDB utdb = new UnitDB();
        /// <summary>
        /// 获取单位列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetUnitList()
        {
            string str = "select * from Unit";
            return utdb.GetUnitList(str).Tables[0];
        }
    }
}
