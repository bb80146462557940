using System;
using System.Data;
using GoodsManageBLL;
using GoodsManageModel;

namespace GoodsManageBLLExample
{
    /// <summary>
    /// Adds a staff user and a supplier, checks the login and lists the suppliers; needs the SQL
    /// Server stand-in (or a SQL Server) with the GoodsManager database.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            int userId = new UserInfoService().AddUserInfo(new UserInfo
            {
                Name = "李四", SysLoginName = "lisi", Pwd = "123456", Sex = "男", Birthday = new DateTime(1990, 5, 1),
                Department = "采购部", Post = "经理", PhoneH = "010-12345678", PhoneM = "13900000000", Address = "北京", PopedomID = 1,
            });
            Console.WriteLine("新员工ID：{0}", userId);

            var companies = new CompanyService();
            int companyId = companies.AddCompany(new Company
            {
                CompanyName = "华达电子", CompanyDirector = "王五", CompanyPhone = "010-87654321", CompanyFax = "010-87654322",
                CompanyAddress = "北京海淀", CompanyRemark = "",
            });
            Console.WriteLine("新供应商ID：{0}", companyId);

            bool ok = new UserViewService().ValidateIsUser("lisi", "123456", "管理员");
            Console.WriteLine("登录{0}：{1}", ok ? "成功" : "失败", Property.SendNameValue);

            Console.WriteLine("供应商：");
            foreach (DataRow row in companies.GetCompanyInfoBycondition().Rows)
                Console.WriteLine("  {0} {1} {2}", row["供应商ID"], row["供应商名称"], row["供应商主管"]);
        }
    }
}
