/*
 * Drives each single-form Windows exercise in-process: the tests set text boxes by control name,
 * click named buttons and read the results back. The three triangle forms share AssertTriangle,
 * which walks through a valid case, an optional equilateral case, a non-numeric case and an
 * impossible triangle, then closes the form. The remaining facts cover a circle and cylinder form,
 * a tax form and a four-operation calculator.
 */
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The one-form Windows programs, each through its own form.</summary>
    public class FormTests
    {
        /// <summary>
        /// equilateral is the result text expected for sides 2, 2, 2, or null to skip that check
        /// for a form without such a message. Worked: sides 3, 4, 5 give perimeter 12, and by
        /// Heron's formula with half-perimeter 6 the area is sqrt(6·3·2·1) = 6.
        /// </summary>
        static void AssertTriangle(Form f, string equilateral)
        {
            Ui.Set(f, "txtSideA", "3", "txtSideB", "4", "txtSideC", "5");
            Assert.Null(Ui.Click(f, "btnCal"));
            Assert.Equal("12", Ui.Get<TextBox>(f, "txtCir").Text);
            Assert.Equal("6", Ui.Get<TextBox>(f, "txtArea").Text);
            Assert.Equal("三角形三边长分别为：3厘米、4厘米和5厘米。", Ui.Get<TextBox>(f, "txtRes").Text);

            if (equilateral != null)
            {
                Ui.Set(f, "txtSideA", "2", "txtSideB", "2", "txtSideC", "2");
                Ui.Click(f, "btnCal");
                Assert.Equal(equilateral, Ui.Get<TextBox>(f, "txtRes").Text);
            }

            // Only side A is emptied; B and C keep 2 or 4 from the previous step, so the prompt
            // can come from side A alone.
            Ui.Set(f, "txtSideA", "");
            Assert.Equal("边长必须是数字，请重新输入", Ui.Click(f, "btnCal"));

            Ui.Set(f, "txtSideA", "1", "txtSideB", "2", "txtSideC", "3");
            // Here 1 + 2 equals 3, so the sides cannot close into a triangle. After the refusal,
            // all five number boxes are expected to be empty.
            Assert.Equal("不能构成三角形请重新输入", Ui.Click(f, "btnCal"));
            foreach (string box in new[] { "txtSideA", "txtSideB", "txtSideC", "txtCir", "txtArea" })
                Assert.Equal("", Ui.Get<TextBox>(f, box).Text);
            // The form is closed here, so the callers don't close it themselves.
            f.Close();
        }

        [Fact]
        public void TriArea1ComputesAndRefuses()
        {
            AssertTriangle(Ui.Show(new triArea1.frmTriangle()), null);
        }

        [Fact]
        public void TriArea2ComputesNamesEquilateralAndRefuses()
        {
            AssertTriangle(Ui.Show(new triArea2.frmTriangle()), "等边三角形边长为：2厘米");
        }

        [Fact]
        public void TriArea3ShowsZeroExampleThenComputesAndRefuses()
        {
            var f = Ui.Show(new triArea3.frmTriangle());
            // This form starts with zeros filled in and the equilateral message for side 0. These
            // are checked before the shared steps overwrite them.
            Assert.Equal("0", Ui.Get<TextBox>(f, "txtSideA").Text);
            Assert.Equal("0", Ui.Get<TextBox>(f, "txtCir").Text);
            Assert.Equal("0", Ui.Get<TextBox>(f, "txtArea").Text);
            Assert.Equal("等边三角形边长为：0厘米", Ui.Get<TextBox>(f, "txtRes").Text);
            AssertTriangle(f, "等边三角形边长为：2厘米");
        }

        [Fact]
        public void CylArea2ShowsCentreCircleCylinderAndClears()
        {
            var f = Ui.Show(new cylArea2.frmInherit());
            var result = Ui.Get<TextBox>(f, "txtResult");
            Ui.Click(f, "btnCentre");
            Assert.Equal("圆心坐标：(6,10)", result.Text);
            // The expected figures fit radius 10 and height 20: area π·100 ≈ 314.159,
            // circumference 20π ≈ 62.83, surface 2π·100 + 2π·10·20 = 600π ≈ 1884.95, and volume
            // π·100·20 ≈ 6283.18. Each is matched by prefix or substring, so only the leading
            // digits are checked.
            Ui.Click(f, "btnRound");
            Assert.StartsWith("圆心坐标：(5,5)\r\n圆的面积：314.159", result.Text);
            Assert.Contains("\r\n圆的周长：62.83", result.Text);
            Ui.Click(f, "btnColumn");
            Assert.StartsWith("圆柱体表面积：1884.95", result.Text);
            Assert.Contains("\r\n圆柱体体积：6283.18", result.Text);
            Ui.Click(f, "btnClear");
            Assert.Equal("", result.Text);
            f.Close();
        }

        [Fact]
        public void Tax3ComputesRefusesNegativeAndClears()
        {
            var f = Ui.Show(new Tax3.FrmComputer());
            Ui.Set(f, "txtPay", "6000", "txtMoney", "1000");
            Assert.Null(Ui.Click(f, "btnCompute"));
            // Worked: 6000 pay less 1000 insurance less 325 tax leaves 4675.
            Assert.Equal("325", Ui.Get<TextBox>(f, "txtIncome").Text);
            Assert.Equal("4675", Ui.Get<TextBox>(f, "txtreally").Text);

            Ui.Set(f, "txtPay", "-1", "txtMoney", "1000");
            // A negative entry is refused, and both input boxes are expected to be cleared.
            Assert.Equal("工资或保险金不能为负，请重新输入", Ui.Click(f, "btnCompute"));
            Assert.Equal("", Ui.Get<TextBox>(f, "txtPay").Text);
            Assert.Equal("", Ui.Get<TextBox>(f, "txtMoney").Text);

            Ui.Set(f, "txtPay", "", "txtMoney", "1000");
            Assert.Equal("工资或保险金必须是数字，请重新输入", Ui.Click(f, "btnCompute"));

            Ui.Set(f, "txtPay", "1", "txtMoney", "2", "txtIncome", "3", "txtreally", "4");
            Ui.Click(f, "btnClear");
            foreach (string box in new[] { "txtPay", "txtMoney", "txtIncome", "txtreally" })
                Assert.Equal("", Ui.Get<TextBox>(f, box).Text);
            f.Close();
        }

        [Fact]
        public void CalculatorDoesEachOperationAndClears()
        {
            var f = Ui.Show(new Calculator.Form1());
            var op = Ui.Get<ComboBox>(f, "combOperation");
            var result = Ui.Get<TextBox>(f, "txtResult");
            Ui.Set(f, "txtOp1", "6", "txtOp2", "3");
            // With no operator chosen yet, the click is expected to yield the choose-an-operator
            // prompt instead of a result.
            Assert.Equal("请选择运算符", Ui.Click(f, "btnCalculator"));
            // Items are picked by exact text, so the full-width plus sign must match the combo's
            // item. Worked for 6 and 3: sum 9, difference 3, product 18, quotient 2.
            foreach (var pair in new[] { new[] { "＋", "9" }, new[] { "-", "3" }, new[] { "×", "18" }, new[] { "÷", "2" } })
            {
                op.SelectedItem = pair[0];
                Ui.Click(f, "btnCalculator");
                Assert.Equal(pair[1], result.Text);
            }
            Ui.Click(f, "btnClear");
            // After Clear, the empty operands make the next click yield the enter-a-number prompt,
            // and all three boxes stay empty.
            Assert.Equal("请输入数字", Ui.Click(f, "btnCalculator"));
            Assert.Equal("", Ui.Get<TextBox>(f, "txtOp1").Text);
            Assert.Equal("", Ui.Get<TextBox>(f, "txtOp2").Text);
            Assert.Equal("", result.Text);
            f.Close();
        }
    }
}
