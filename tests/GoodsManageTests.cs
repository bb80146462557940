/*
 * Exercises the goods-management business layer against the shared database server, covering
 * suppliers, customers, staff, goods, returns, lookup tables and login. Each service is
 * constructed directly, and its DataTable or DataSet results are filtered by the ID just written,
 * so rows left by other tests on the same server don't upset the checks. Most facts add rows, read
 * them back through list and search methods, update one field and then delete. The goods and login
 * facts leave their added staff rows in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GoodsManageBLL;
using GoodsManageModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Joining the database collection gives this class the single SqlServerFixture instance. The
    /// server on port 1433, with both scripts loaded, is therefore up before the first test and is
    /// shared by all of them.
    /// </summary>
    [Collection("database")]
    public class GoodsManageTests
    {
        /// <summary>
        /// The login is woven into the name, password and mobile number, so each new login yields
        /// distinct values. The password is "pw-" plus the login, which the login test relies on.
        /// </summary>
        static UserInfo User(string login, int popedom) => new UserInfo
        {
            Name = "钱进" + login, SysLoginName = login, Pwd = "pw-" + login, Sex = "男", Birthday = new DateTime(1990, 1, 2),
            Department = "采购部", Post = "经理", PhoneH = "010-1", PhoneM = "139" + login, Address = "北京", PopedomID = popedom,
        };

        /// <summary>
        /// price is the purchase price and sell the selling price. NeedPay and HasPay are both
        /// quantity times purchase price, so each goods row is fully paid.
        /// </summary>
        static Goods Goods(string id, int userId, int num, decimal price, decimal sell) => new Goods
        {
            GoodsID = id, UserID = userId, CompanyName = "华达", DepotName = "一号仓库", GoodsName = "键盘", GoodsNum = num,
            GoodsUnit = "个", GoodsTime = new DateTime(2026, 1, 2), GoodsSpec = "标准", GoodsPrice = price, SellPrice = sell,
            NeedPay = num * price, HasPay = num * price, Remark = "",
        };

        /// <summary>
        /// Every return points at stock 1, user 1 and customer 1 with a fixed price and payment;
        /// only the ID, goods, quantity and sort vary.
        /// </summary>
        static ReGoods Return(string id, string goodsId, int num, int sort) => new ReGoods
        {
            ReGoodsID = id, StockID = 1, GoodsID = goodsId, UserID = 1, CustomerID = 1, CompanyName = "华达", DepotName = "一号仓库",
            ReGoodsName = "键盘", ReGoodsSpec = "标准", ReGoodsTime = new DateTime(2026, 2, 3), ReGoodsNum = num, ReGoodsUnit = "个",
            ReGoodsPrice = 5, NeedPay = 15, HasPay = 15, ReGoodsResult = "破损", ReGoodsSort = sort,
        };

        /// <summary>
        /// Uses DataTable.Select filter syntax: Chinese column aliases work unquoted, strings need
        /// single quotes, and LIKE uses * as its wildcard.
        /// </summary>
        static DataRow[] Where(DataTable t, string filter) => t.Select(filter);

        [Fact]
        public void SuppliersAddListSearchUpdateDelete()
        {
            var s = new CompanyService();
            var c = new Company { CompanyName = "华达电子", CompanyDirector = "赵强", CompanyPhone = "010-1", CompanyFax = "010-2", CompanyAddress = "北京", CompanyRemark = "" };
            // AddCompany returns the new identity, which every later lookup in this test filters
            // on.
            c.CompanyID = s.AddCompany(c);
            Assert.True(c.CompanyID > 0);
            Assert.Single(Where(s.GetCompayList(), "CompanyID = " + c.CompanyID));
            // The condition search returns aliased columns, unlike the list method's raw names. So
            // the same row is found under 供应商ID here and under CompanyID above.
            Assert.Equal("华达电子", Where(s.GetCompanyInfoBycondition(), "供应商ID = " + c.CompanyID).Single()["供应商名称"]);
            // "华达电" is only part of the stored name, so this search matches on a fragment.
            Assert.Single(Where(s.GetCompanyInfoBycondition("供应商名称", "华达电"), "供应商ID = " + c.CompanyID));
            Assert.Single(Where(s.GetCompanyInfoBycondition("供应商主管", "赵强"), "供应商ID = " + c.CompanyID));
            Assert.Throws<SqlException>(() => s.GetCompanyInfoBycondition("供应商电话", "010"));

            c.CompanyName = "华达科技";
            // Update and delete return the affected row count, which is 1 for the single row keyed
            // by ID.
            Assert.Equal(1, s.UpdateCompany(c));
            Assert.Equal("华达科技", Where(s.GetCompayList(), "CompanyID = " + c.CompanyID).Single()["CompanyName"]);
            Assert.Equal(1, s.DeleteCompany(c.CompanyID));
            Assert.Empty(Where(s.GetCompayList(), "CompanyID = " + c.CompanyID));
        }

        [Fact]
        public void CustomersAddListSearchUpdateDelete()
        {
            var s = new CustomerService();
            var c = new Customer { Name = "孙丽", Sex = "女", Birthday = new DateTime(1995, 3, 4), PhoneH = "010-3", PhoneM = "13712345678", Address = "天津", Remark = "" };
            c.CustomerID = s.AddCustomer(c);
            Assert.True(c.CustomerID > 0);
            var row = Where(s.GetCustomerInfoByCondition(), "客户ID = " + c.CustomerID).Single();
            // Checks that the birthday round-trips as a DateTime value.
            Assert.Equal(new DateTime(1995, 3, 4), row["出生日期"]);
            foreach (var search in new[] { new[] { "客户姓名", "孙丽" }, new[] { "客户性别", "女" }, new[] { "手机号码", "1371234" } })
                Assert.Single(Where(s.GetCustomerInfoByCondition(search[0], search[1]), "客户ID = " + c.CustomerID));

            c.PhoneM = "13800000000";
            Assert.Equal(1, s.UpdateCustomer(c));
            Assert.Equal("13800000000", Where(s.GetCustomerInfoByCondition(), "客户ID = " + c.CustomerID).Single()["手机号码"]);
            Assert.Equal(1, s.DeleteCustomer(c.CustomerID));
            Assert.Empty(Where(s.GetCustomerInfoByCondition(), "客户ID = " + c.CustomerID));
        }

        [Fact]
        public void StaffAddListSearchUpdateDelete()
        {
            var s = new UserInfoService();
            var u = User("staff1", 2);
            u.UserID = s.AddUserInfo(u);
            Assert.True(u.UserID > 0);
            Assert.Single(Where(s.GetUserInfoList(), "UserID = " + u.UserID));
            // This service's condition search returns a DataSet, so the table is taken from
            // Tables[0].
            Assert.Single(Where(s.GetUserInfoByCondition().Tables[0], "员工ID = " + u.UserID));
            foreach (var search in new[] { new[] { "员工姓名", "钱进staff1" }, new[] { "员工性别", "男" }, new[] { "所属部门", "采购" }, new[] { "员工职位", "经理" } })
                Assert.Single(Where(s.GetUserInfoByCondition(search[0], search[1]).Tables[0], "员工ID = " + u.UserID));

            u.Post = "职员";
            Assert.Equal(1, s.UpdateUserInfo(u));
            Assert.Equal("职员", Where(s.GetUserInfoList(), "UserID = " + u.UserID).Single()["Post"]);
            Assert.Equal(1, s.DeleteUserInfo(u.UserID));
            Assert.Empty(Where(s.GetUserInfoList(), "UserID = " + u.UserID));
        }

        [Fact]
        public void GoodsAddMoneyTotalsUserLastIdStockUpdateDelete()
        {
            // Goods rows need an existing staff ID, so a staff row is added first and left in
            // place.
            int userId = new UserInfoService().AddUserInfo(User("buyer", 2));
            var s = new GoodsService();
            // AddGoods reports 2 for one goods row, and the stock query later reads 10 for the
            // same ID, so the add also records stock.
            Assert.Equal(2, s.AddGoods(Goods("G9001", userId, 10, 5, 8)));
            s.AddGoods(Goods("G9002", userId, 2, 3, 4));

            var row = Where(s.GetGoodsByCondition(), "商品ID = 'G9001'").Single();
            Assert.Equal(5m, row["商品进价"]);
            Assert.Equal(new DateTime(2026, 1, 2), row["进货日期"]);
            var money = s.GetGoodsInMoney("G9001").Tables[0].Rows[0];
            // Worked for G9001: purchase cost is 10 × 5 = 50, and margin is 10 × (8 − 5) = 30.
            Assert.Equal(50m, Convert.ToDecimal(money[0]));
            Assert.Equal(30m, Convert.ToDecimal(money[1]));

            var all = s.GetGoodsByCondition().Rows.Cast<DataRow>().ToList();
            var totals = s.GetGoodsTotalMoney().Tables[0].Rows[0];
            // The totals cover every goods row on the server, not only these two, so the
            // expectation is recomputed from the full list. These two rows alone add 50 + 6 to
            // cost and 30 + 2 to margin.
            Assert.Equal(all.Sum(r => (int)r["进货数量"] * (decimal)r["商品进价"]), Convert.ToDecimal(totals[0]));
            Assert.Equal(all.Sum(r => (int)r["进货数量"] * ((decimal)r["销售价格"] - (decimal)r["商品进价"])), Convert.ToDecimal(totals[1]));

            Assert.Equal("钱进buyer", s.GetGoodsUserNameById("G9001"));
            // Unknown IDs yield an empty name and a stock count of 0 rather than an exception.
            Assert.Equal("", s.GetGoodsUserNameById("none"));
            // The last goods ID is the most recently added one.
            Assert.Equal("G9002", s.GetLastGoodsId());
            Assert.Equal(10, new StockService().GetStockNub("G9001"));
            Assert.Equal(0, new StockService().GetStockNub("none"));

            var changed = Goods("G9001", userId, 10, 5, 9);
            changed.GoodsName = "鼠标";
            Assert.Equal(1, s.UpdateGoods(changed));
            Assert.Equal("鼠标", Where(s.GetGoodsByCondition(), "商品ID = 'G9001'").Single()["商品名称"]);
            s.DeleteGoods("G9001");
            s.DeleteGoods("G9002");
            // The LIKE filter with * confirms that both G900 rows are gone in one check.
            Assert.Empty(Where(s.GetGoodsByCondition(), "商品ID LIKE 'G900*'"));
        }

        [Fact]
        public void ReturnsLowerStockListSortZeroUpdateDelete()
        {
            new GoodsService().AddGoods(Goods("G8001", 1, 20, 5, 8));
            var s = new ReGoodsService();
            s.AddReGoods(Return("R8001", "G8001", 3, 0));
            s.AddReGoods(Return("R8002", "G8001", 2, 1));
            // Worked: 20 − 3 − 2 = 15, so each return lowers stock by its quantity.
            Assert.Equal(15, new StockService().GetStockNub("G8001"));
            Assert.Equal("R8002", s.GetLastReGoodsId());

            var listed = s.GetRegoodslist();
            // Only the sort-0 return appears in the list; the sort-1 return is left out.
            Assert.Single(Where(listed, "退货ID = 'R8001'"));
            Assert.Empty(Where(listed, "退货ID = 'R8002'"));

            var changed = Return("R8001", "G8001", 3, 0);
            changed.ReGoodsResult = "错发";
            Assert.Equal(1, s.UpdateReGoods(changed));
            Assert.Equal("错发", Where(s.GetRegoodslist(), "退货ID = 'R8001'").Single()["退货原因"]);
            Assert.Equal(1, s.DeleteReGoods("R8001"));
            s.DeleteReGoods("R8002");
            // Once both returns are deleted, the last-ID query yields an empty string.
            Assert.Equal("", s.GetLastReGoodsId());
            new GoodsService().DeleteGoods("G8001");
        }

        [Fact]
        public void LookupsListTheirSeedRows()
        {
            Assert.Equal(new[] { "采购部", "销售部", "仓储部" }, new DepartService().GetDepart().Rows.Cast<DataRow>().Select(r => r["DepartmentName"]));
            Assert.Equal(new[] { "经理", "职员" }, new PostService().Getpost().Rows.Cast<DataRow>().Select(r => r["PostName"]));
            Assert.Equal(new[] { "一号仓库", "二号仓库" }, new DepotService().GetDepotList().Rows.Cast<DataRow>().Select(r => r["DepotName"]));
            Assert.Equal(new[] { "个", "箱", "台" }, new UnitService().GetUnitList().Rows.Cast<DataRow>().Select(r => r["UnitName"]));
            // The names are sorted descending in the test, so the check does not depend on the
            // order in which the server returns the two rows.
            Assert.Equal(new[] { "管理员", "普通用户" }, new PopedomService().GetSysUserSort().Rows.Cast<DataRow>().Select(r => r["SysUserSort"]).OrderByDescending(x => x));
        }

        [Fact]
        public void LoginChecksNamePasswordAndSortThenLeavesTheConnectionFree()
        {
            int id = new UserInfoService().AddUserInfo(User("admin1", 1));
            var s = new UserViewService();
            // A successful check fills Property's static values with the login name, the new user
            // ID, the permission ID and the password.
            Assert.True(s.ValidateIsUser("admin1", "pw-admin1", "管理员"));
            Assert.Equal("admin1", Property.SendNameValue);
            Assert.Equal(id.ToString(), Property.SendUserIDValue);
            Assert.Equal("1", Property.SendPopedomValue);
            Assert.Equal("pw-admin1", Property.SavePassword);
            // Running another query right after login shows the connection is usable again. The
            // check is repeated after the failed logins.
            Assert.NotEmpty(new DepotService().GetDepotList().Rows);

            Assert.False(s.ValidateIsUser("admin1", "wrong", "管理员"));
            // The right password with the wrong user sort still fails, so the sort is part of the
            // check.
            Assert.False(s.ValidateIsUser("admin1", "pw-admin1", "普通用户"));
            Assert.NotEmpty(new DepotService().GetDepotList().Rows);

            // GetUserPermition maps the login to its sort name, giving exactly one row for this
            // user.
            Assert.Equal("管理员", s.GetUserPermition("admin1").Tables[0].Rows.Cast<DataRow>().Single()["SysUserSort"]);
        }
    }
}
