/*
 * Forwards the post list from PostDB unchanged; this service builds no SQL and does no filtering.
 */
using System.Data;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class PostService
    {
        PostDB ptdb = new PostDB();
        /// <summary>
        /// 获取职位列表
        /// </summary>
        /// <returns></returns>
        public DataTable Getpost()
        {
            return ptdb.GetPost();
        }
    }
}
