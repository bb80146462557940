/*
 * Hands back PopedomDB's user-sort table unchanged; no SQL is built here.
 */
using System.Data;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class PopedomService
    {
        PopedomDB pdb = new PopedomDB();
        public DataTable GetSysUserSort()
        {
            return pdb.GetSysUserSort();
        }
    }
}
