/*
 * Drives three student forms through the Ui helper: each test shows a form, reads and sets
 * controls by name, clicks buttons and checks the message box text each click returns. Stored
 * results are then checked by looking the student up by number through StuInfoManager. The update
 * test must first store a student, then pass that row's 序号 to the form.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using StudentInfo;
using StudentInfoBLL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sharing the "database" collection with StuInfoManagerTests makes xUnit run these classes one
    /// after another, so their database changes never overlap.
    /// </summary>
    [Collection("database")]
    public class StudentInfoFormTests
    {
        /// <summary>
        /// GetItemText yields the displayed text, so the comparison works whether the items are
        /// plain strings or bound rows.
        /// </summary>
        static string[] Items(ComboBox box) => box.Items.Cast<object>().Select(box.GetItemText).ToArray();

        /// <summary>
        /// Single fails unless exactly one row comes back, so each number used here must match no
        /// other stored row under this search.
        /// </summary>
        static DataRow Stored(string number) => new StuInfoManager().GetStuInfo("按学号查询", number).Rows.Cast<DataRow>().Single();

        [Fact]
        public void ClassStudentMovesBothWaysAndShowsTheChoice()
        {
            var f = Ui.Show(new frmClassStu());
            var class1 = Ui.Get<ListBox>(f, "lstClass1");
            var class2 = Ui.Get<ListBox>(f, "lstClass2");
            // Setting SelectedItem should raise the list's selection handler, which fills txtSel.
            class1.SelectedItem = "孙雪";
            Assert.Equal("孙雪", Ui.Get<TextBox>(f, "txtSel").Text);
            Ui.Click(f, "btnAdd");
            Assert.DoesNotContain("孙雪", class1.Items.Cast<string>());
            Assert.Contains("孙雪", class2.Items.Cast<string>());

            class2.SelectedItem = "王娟";
            Assert.Equal("王娟", Ui.Get<TextBox>(f, "txtSel").Text);
            Ui.Click(f, "btnDel");
            Assert.Contains("王娟", class1.Items.Cast<string>());
            Assert.DoesNotContain("王娟", class2.Items.Cast<string>());
            f.Close();
        }

        [Fact]
        public void AddListsDepartmentsTheirClassesAndStoresTheStudent()
        {
            var f = Ui.Show(new frmStuInfoAdd());
            var departments = Ui.Get<ComboBox>(f, "cboDepartName");
            Assert.Equal(new[] { "计算机系", "会计系", "工商管理系", "外语系", "经济贸易系" }, Items(departments));
            // Index 2 is 工商管理系, and choosing it should reload cboClassName with only that
            // department's classes.
            departments.SelectedIndex = 2;
            Assert.Equal(new[] { "信息091", "信息092" }, Items(Ui.Get<ComboBox>(f, "cboClassName")));

            // Index 1 is 信息092, and rbtW stands for 女; both are checked in the stored row below.
            Ui.Get<ComboBox>(f, "cboClassName").SelectedIndex = 1;
            Ui.Get<RadioButton>(f, "rbtW").Checked = true;
            Ui.Set(f, "txtStudentID", "A1001", "txtStudentName", "周敏", "txtStudentIDCard", "110101200001010021",
                "txtAddress", "南京", "txtStudentTel", "13500000001", "txtExtendField", "新生");
            Assert.Equal("添加成功！", Ui.Click(f, "btnConfirm"));
            var row = Stored("A1001");
            Assert.Equal("周敏", row["姓名"]);
            Assert.Equal("女", row["性别"]);
            Assert.Equal("工商管理系", row["系部"]);
            Assert.Equal("信息092", row["班级"]);
            Assert.Equal("13500000001", row["电话"]);
            // Clicking again with the same number must fail, so a duplicate student number is
            // refused.
            Assert.Equal("添加不成功", Ui.Click(f, "btnConfirm"));
            f.Close();
        }

        [Fact]
        public void UpdateShowsTheStudentSavesChangesAndRefusesAnUnknownNumber()
        {
            new StuInfoManager().StuADD("U2001", "吴刚", "女", "2000-04-05", "工商管理系", "信息092", "110101200004050011", "杭州", "13600000001", "");
            var r = Stored("U2001");
            var f = Ui.Show(new frmStuInfoUpdate(r["序号"].ToString(), "U2001", "吴刚", "女", "2000-04-05", "工商管理系", "信息092", "110101200004050011", "杭州", "13600000001", ""));
            Assert.Equal("吴刚", Ui.Get<TextBox>(f, "txtStudentName").Text);
            Assert.Equal("13600000001", Ui.Get<TextBox>(f, "txtStudentTel").Text);
            Assert.True(Ui.Get<RadioButton>(f, "rbtW").Checked);
            Assert.Equal("工商管理系", Ui.Get<ComboBox>(f, "cboDepartName").Text);
            Assert.Equal("信息092", Ui.Get<ComboBox>(f, "cboClassName").Text);

            Ui.Set(f, "txtStudentName", "吴钢", "txtStudentTel", "13700000002");
            Assert.Equal("更新成功！", Ui.Click(f, "btnConfirm"));
            // A successful update hides the form.
            Assert.False(f.Visible);
            var row = Stored("U2001");
            Assert.Equal("吴钢", row["姓名"]);
            Assert.Equal("13700000002", row["电话"]);
            Assert.Equal("信息092", row["班级"]);

            // Row id 0 with number NONE matches no stored student, so the update reports failure.
            var unknown = Ui.Show(new frmStuInfoUpdate("0", "NONE", "无", "男", "2000-01-01", "计算机系", "计应091", "", "", "", ""));
            Assert.Equal("更新不成功", Ui.Click(unknown, "btnConfirm"));
            unknown.Close();
        }
    }
}
