/*
 * Reads two numbers and an operator picked in the drop-down, computes in double arithmetic, and
 * shows the result; the clear button empties the boxes. Bad numbers or no operator end with a
 * message box before any arithmetic.
 */
using System;
using System.Windows.Forms;

namespace Calculator
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        
        private void btnCalculator_Click(object sender, EventArgs e)
        {
            double a = 0, b = 0, c = 0;
            // TryParse follows the current culture's number format; with ||, the second box is not
            // parsed once the first fails.
            if (!double.TryParse(txtOp1.Text, out a) || !double.TryParse(txtOp2.Text, out b))
            {
                MessageBox.Show("请输入数字");
                return;
            }
            if (combOperation.SelectedItem == null)
            {
                MessageBox.Show("请选择运算符");
                return;
            }
            string s = combOperation.SelectedItem.ToString();
            switch (s)
            {
                case "＋":
                    c = a + b;
                    break;
                case "-":
                    c = a - b;
                    break;
                case "×":
                    c = a * b;
                    break;
                // Any item not matched above, "÷" included, divides; a zero divisor gives Infinity
                // or NaN, not an exception, e.g. 1/0 shows Infinity.
                default:
                    c = a / b;
                    break;
            }
            txtResult.Text = c.ToString();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtOp1.Text = "";
            txtResult.Text = "";
            combOperation.Text = "";
            txtOp2.Text = "";
            
        }


        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
