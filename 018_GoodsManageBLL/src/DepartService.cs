/*
 * Passes department data from DepartmentDB through unchanged as a DataTable; no SQL is built here.
 */
using GoodsManageModel;
using GoodsManageDAL;
using System.Data;
namespace GoodsManageBLL
{
    public class DepartService
    {
        DepartmentDB dmtdb = new DepartmentDB();
        public DataTable GetDepart()
        {
            return dmtdb.GetDepartment();
        }
    }
}
