/*
 * Reads three side lengths from the form, checks them with Triangle, and shows the perimeter, the
 * area and a summary sentence. The click handler parses the text and stores the sides with
 * Setside. It calls triCir, triArea and Getside only after test accepts the sides. Triangle keeps
 * the three sides as its only state.
 */
using System;
using System.Windows.Forms;

namespace triArea1
{
    public partial class frmTriangle : Form
    {
        public frmTriangle()
        {
            InitializeComponent();
        }

        private void btnCal_Click(object sender, EventArgs e)
        {
            Triangle t = new Triangle();
            double sideA, sideB, sideC;
            double cir;
            double area;
            bool result;
            // double.TryParse uses the current culture; blank or non-numeric text gets a warning.
            if (!double.TryParse(txtSideA.Text, out sideA) || !double.TryParse(txtSideB.Text, out sideB)
                || !double.TryParse(txtSideC.Text, out sideC))
            {
                MessageBox.Show("边长必须是数字，请重新输入");
                return;
            }
            // Setside must come first, because test and the calculations all read the stored
            // fields.
            t.Setside(sideA, sideB, sideC);
            result = t.test();
            if (!result)
            {
                MessageBox.Show("不能构成三角形请重新输入");
                // Clears the inputs and any earlier results so that old values are not left beside
                // rejected sides.
                txtSideA.Text = txtSideB.Text = txtSideC.Text = txtCir.Text = txtArea.Text = txtRes.Text = "";
            }
            else
            {
                cir = t.triCir();
                area = t.triArea();
                txtCir.Text = cir.ToString();
                txtArea.Text = area.ToString();
                txtRes.Text = t.Getside();
            }

        }

                
    }
    class Triangle
    {
        private double sideA, sideB, sideC;
        #region 定义类中的方法
        public void Setside(double paraA, double paraB, double paraC)
        {
            sideA = paraA;
            sideB = paraB;
            sideC = paraC;
        }
        public string Getside()
        {
            string strRes = "三角形三边长分别为：" + sideA + "厘米、" + sideB + "厘米和" + sideC + "厘米。";
            return strRes;
        }
        //测试是否能够构成三角形；
        public bool test()
        {
            // The strict comparison rejects flat sets such as 1, 2, 3, where 1+2 equals 3. It also
            // rejects any zero or negative side: 0, 1, 1 fails on 0+1>1.
            if ((sideA + sideB > sideC) && (sideB + sideC > sideA) && (sideA + sideC > sideB))
                return true;
            else
                return false;
        }
        //三角形周长的计算；
        public double triCir()
        {
            double cir;
            cir = sideA + sideB + sideC;
            return cir;
        }
        //三角形面积的计算；
        public double triArea()
        {
            double area;
            // h is the semi-perimeter. For sides 3, 4, 5, h is 6, the product is 6*3*2*1=36, and
            // the area is 6.
            double h = (sideA + sideB + sideC) / 2;
            area = Math.Sqrt(h * (h - sideA) * (h - sideB) * (h - sideC));//海伦公式；
            return area;
        }
        #endregion
    }
}
