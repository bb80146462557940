/*
 * Lists every row and column of the Depot table, taking the first table of the DataSet that
 * DepotDB returns.
 */
using GoodsManageModel;
using GoodsManageDAL;
using System.Data;
namespace GoodsManageBLL
{
    public class DepotService
    {
        DepotDB dptdb = new DepotDB();
        public DataTable GetDepotList()
        {
            string str = "select * from Depot";
            return dptdb.GetDepotList(str).Tables[0];
        }
    }
}
