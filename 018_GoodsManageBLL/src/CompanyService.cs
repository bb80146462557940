/*
 * Builds SQL text for the Company table and hands it to one CompanyDB instance, which runs it and
 * returns a DataSet whose first table is passed back. The captioned queries rename columns to
 * Chinese display headings. The filtered search maps a heading chosen by the caller to a column
 * name before adding a LIKE clause. Adds, updates and deletes pass a Company object or ID straight
 * through and return CompanyDB's int result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GoodsManageDAL;
using GoodsManageModel;
namespace GoodsManageBLL
{
    public class CompanyService
    {
        CompanyDB cpydb = new CompanyDB();
        /// <summary>
        /// Returns every column of every Company row under the database's own column names, unlike
        /// the captioned queries below.
        /// </summary>
        public DataTable GetCompayList()
        { 
            string str = "select * from Company";
            return cpydb.GetCompanyInfo(str).Tables[0];
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <returns></returns>
        public DataTable GetCompanyInfoBycondition()
        {
            string str = "SELECT CompanyID as 供应商ID,CompanyName as 供应商名称,CompanyDirector as 供应商主管,CompanyPhone as 供应商电话";
            // Sorting by CompanyID descending puts the highest IDs first.
            str += ",CompanyFax as 供应商传真,CompanyAddress as 供应商地址,CompanyRemark as 备注 FROM Company order by CompanyID desc";
            return cpydb.GetCompanyInfo(str).Tables[0];
        }
        public DataTable GetCompanyInfoBycondition(string condition, string value)
        {
            string str1 = "";
            string str = "SELECT CompanyID as 供应商ID,CompanyName as 供应商名称,CompanyDirector as 供应商主管,CompanyPhone as 供应商电话";
            switch (condition)
            {
                case "供应商名称":
                    str1 = "CompanyName";
                    break;
                case "供应商主管":
                    str1 = "CompanyDirector";
                    break;
                default:
                    str1 = "";
                    break;
            }
            // Doubling single quotes keeps the search text inside the SQL string literal, so
            // O'Neil becomes O''Neil. A null value becomes empty, giving Like'%%', which matches
            // every non-null value in the column.
            string safeValue = (value ?? "").Replace("'", "''");
            str += ",CompanyFax as 供应商传真,CompanyAddress as 供应商地址,CompanyRemark as 备注 FROM Company where " + str1 + " Like'%" + safeValue + "%'";
            return cpydb.GetCompanyInfo(str).Tables[0];
        }
        public int AddCompany(Company cpy)
        {
            return cpydb.CompanyAdd(cpy);
        }
        /// <summary>
        /// 修改供应商
        /// </summary>
        /// <param name="cpy"></param>
        /// <returns></returns>
        public int UpdateCompany(Company cpy)
        {
            return cpydb.CompanyUpdate(cpy);
        }
        /// <summary>
        /// 删除供应商
        /// </summary>
        /// <param name="compayid"></param>
        /// <returns></returns>
        public int DeleteCompany(int compayid)
        {
            return cpydb.CompanyDelete(compayid);
        }

    }
}
