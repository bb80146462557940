/*
 * Runs StuInfoManager through one ordered sequence: add two students, find one, search three ways,
 * update it by its 序号, then delete it.
 */
using System.Data;
using System.Linq;
using StudentInfoBLL;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class StuInfoManagerTests
    {
        /// <summary>
        /// The number is pasted inside quotes in the filter expression, so it must not itself
        /// contain a quote.
        /// </summary>
        static DataRow[] Rows(DataTable t, string number) => t.Select("学号 = '" + number + "'");

        [Fact]
        public void ListsAddsUpdatesDeletesAndSearches()
        {
            var manager = new StuInfoManager();
            manager.StuADD("M001", "李明", "男", "2001-02-03", "计算机系", "计应091", "110101200102030011", "北京", "13800000001", "班长");
            manager.StuADD("M002", "王芳", "女", "2001-05-06", "工商管理系", "信息091", "110101200105060022", "上海", "13800000002", "");

            var row = Rows(manager.GetStuInfoList(), "M001").Single();
            Assert.Equal("李明", row["姓名"]);
            Assert.Equal("13800000001", row["电话"]);
            // 序号 is the row key that StuUpdate and StuDelete take.
            int id = (int)row["序号"];

            // Searching by number matches partially, so "M00" may return other rows and the result
            // is narrowed to M001.
            Assert.Equal(new[] { "M001" }, manager.GetStuInfo("按学号查询", "M00").Rows.Cast<DataRow>().Select(r => (string)r["学号"]).Where(n => n == "M001"));
            Assert.Equal("M002", manager.GetStuInfo("按姓名查询", "芳").Rows.Cast<DataRow>().Single()["学号"]);
            // An unknown mode such as 其他 is expected to return the full list.
            Assert.Equal(manager.GetStuInfoList().Rows.Count, manager.GetStuInfo("其他", "芳").Rows.Count);

            manager.StuUpdate(id, "M001", "李明明", "男", "2001-02-03", "计算机系", "计应092", "110101200102030011", "北京", "13900000009", "");
            row = Rows(manager.GetStuInfoList(), "M001").Single();
            Assert.Equal("李明明", row["姓名"]);
            Assert.Equal("计应092", row["班级"]);
            Assert.Equal("13900000009", row["电话"]);

            manager.StuDelete(id.ToString());
            Assert.Empty(Rows(manager.GetStuInfoList(), "M001"));
        }
    }
}
