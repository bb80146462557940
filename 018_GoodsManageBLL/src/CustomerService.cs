/*
 * Builds SQL against the Customer table and runs it through one CustomerDB instance, which returns
 * a DataTable directly. The search maps a display heading to a column and matches it with LIKE.
 * Adds, updates and deletes forward a Customer object or ID unchanged and return CustomerDB's int
 * result.
 */
using System;
using System.Data;
using GoodsManageModel;
using GoodsManageDAL;
namespace GoodsManageBLL
{
    public class CustomerService
    {
        CustomerDB ctmdb = new CustomerDB();
        public DataTable GetCustomerInfoByCondition()
        {
            string str = "SELECT CustomerID as 客户ID,Name as 客户姓名,Sex as 客户性别,Birthday as 出生日期";
            // Rows come back with the highest CustomerID first.
            str += ",PhoneH as 家庭电话,PhoneM as 手机号码,Address as 家庭住址,Remark as 备注 FROM Customer order by CustomerID desc";
            return ctmdb.GetCustomerInfo(str);
        }
        public DataTable GetCustomerInfoByCondition(string condition, string value)
        {
            string str = "";
            switch (condition)
            {
                case "客户姓名":
                    str = "Name";
                    break;
                case "客户性别":
                    str = "Sex";
                    break;
                case "手机号码":
                    str = "PhoneM";
                    break;
            }
            // Single quotes are doubled to keep the text inside the quoted pattern. A null value
            // becomes empty, and the resulting pattern '%%' matches any non-null value.
            string safeValue = (value ?? "").Replace("'", "''");
            string str1 = "SELECT CustomerID as 客户ID,Name as 客户姓名,Sex as 客户性别,Birthday as 出生日期";
            str1 = str1 + ",PhoneH as 家庭电话,PhoneM as 手机号码,Address as 家庭住址,Remark as 备注 FROM Customer Where " + str + " Like '%" + safeValue + "%'";
            return ctmdb.GetCustomerInfo(str1);
        }
        public int AddCustomer(Customer cpy)
        {
            return ctmdb.CustomerAdd(cpy);
        }
        public int UpdateCustomer(Customer cpy)
        {
            return ctmdb.CustomerUpdate(cpy);
        }
        public int DeleteCustomer(int customerid)
        {
            return ctmdb.CustomerDelete(customerid);
        }
    }
}
