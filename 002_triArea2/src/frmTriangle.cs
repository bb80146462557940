/*
 * Handles a click on btnCal by parsing three side lengths from text boxes, putting them into a
 * nested Triangle object, and checking that they form a triangle before computing its perimeter
 * and area. If parsing fails, a message is shown and nothing else changes. If the sides fail the
 * check, all six text boxes are cleared. Otherwise the perimeter, the area and a sentence
 * describing the sides are written to the output boxes.
 */
using System;
using System.Windows.Forms;

namespace triArea2
{
    public partial class frmTriangle : Form
    {
        /// <summary>
        /// Sides start at 0, so test() returns false until all three properties are set.
        /// </summary>
        class Triangle           //声明三角形类
        {
            private double sideA; // 三角形边长
            private double sideB; //三角形边长
            private double sideC; //三角形边长

            public double SideA //编一个属性公开三角形边长
            {
                set
                {
                    sideA = value;   //用传入的值初始化变量
                } //set end
                get
                {
                    return sideA;    //返回三角形的sideA
                }//get end
            }//public end
            public double SideB //编一个属性公开三角形边长
            {
                set
                {
                    sideB = value;   //用传入的值初始化变量
                } //set end
                get
                {
                    return sideB;    //返回三角形的sideB
                }//get end
            }//public end
            public double SideC //编一个属性公开三角形边长
            {
                set
                {
                    sideC = value;   //用传入的值初始化变量
                } //set end
                get
                {
                    return sideC;    //返回三角形的sideC
                }//get end
            }//public end
            public bool test()   //测试是否能构成三角形
            {
                // The comparisons are strict, so flat cases like 1, 2, 3 are rejected. A side that
                // is zero or negative also fails, because the other two sides would each have to
                // be longer than one another.
                if (((sideA + sideB) > sideC) && ((sideB + sideC) > sideA)
                    && ((sideA + sideC) > sideB))
                    return true;
                else
                    return false;
            }// method test end
            public double triCir() //计算该三角形的周长
            {
                double cir = sideA + sideB + sideC;
                return cir;
            }//triCir end
            public double triArea()   //计算该三角形的面积
            {
                // This is Heron's formula. For sides 3, 4 and 5, p = 6 and 6*3*2*1 = 36, so the
                // area is 6. Because test() passed, the product under the square root is positive.
                double p = (sideA + sideB + sideC) / 2; //中间变量
                double area = Math.Sqrt(p * (p - sideA) * (p - sideB) * (p - sideC));
                return area;
            }//triArea end
        }//class Triangle end

        public frmTriangle()
        {
            InitializeComponent();
        }

        private void btnCal_Click(object sender, EventArgs e)
        {
            Triangle a = new Triangle();      //声明三角形对象
            // double.TryParse uses the current culture; empty or non-numeric text gets a warning.
            double side1, side2, side3; //输入三角形的边长
            // The || operators stop at the first field that fails, so the later fields are not
            // parsed.
            if (!double.TryParse(txtSideA.Text, out side1) || !double.TryParse(txtSideB.Text, out side2)
                || !double.TryParse(txtSideC.Text, out side3))
            {
                MessageBox.Show("边长必须是数字，请重新输入");
                return;
            }
            a.SideA = side1;                              //将边长赋给三角形对象
            a.SideB = side2;                              //将边长赋给三角形对象
            a.SideC = side3;

            bool test = a.test();                          //调用方法test()
            if (!test)
            {
                MessageBox.Show("不能构成三角形请重新输入");
                // The chained assignment clears both inputs and outputs, so no stale result stays
                // on screen.
                txtSideA.Text = txtSideB.Text = txtSideC.Text = txtCir.Text = txtArea.Text = txtRes.Text = "";

            }
            else
            {
                double cir = a.triCir();                   //调用方法triCir求出周长
                double area = a.triArea();                  //调用方法triArea求出面积
                txtCir.Text = cir.ToString();               //给文本框赋值
                txtArea.Text = area.ToString();                    //给文本框赋值
                // This compares the parsed doubles exactly, so "3" and "3.0" count as equal sides.
                if (a.SideA == a.SideB && a.SideB == a.SideC)
                {
                    txtRes.Text = "等边三角形边长为：" + a.SideA + "厘米";
                }
                else
                {
                    txtRes.Text = "三角形三边长分别为：" + a.SideA + "厘米、" + a.SideB + "厘米和" + a.SideC + "厘米。";

                }
            }

        }
    }
}
