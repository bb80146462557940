/*
 * Builds a Windows Forms window that reads three side lengths, checks that they can form a
 * triangle, and shows the perimeter, the area and a summary sentence. A nested Triangle class
 * holds the sides and does the checking and the arithmetic. The form's handlers create a Triangle,
 * fill its sides, and copy its results into read-only text boxes. On load, a zero-sided example is
 * displayed. The Calculate button parses the inputs, validates them and either clears every box or
 * fills in the results.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace triArea3
{
    /// <summary>
    /// 三角形面积和周长计算
    /// </summary>
    public class frmTriangle : Form
    {
        /// <summary>
        /// 三角形类
        /// </summary>
        class Triangle
        {
            private double sideA;

            public double SideA
            {
                get { return sideA; }
                set { sideA = value; }
            }
            private double sideB;

            public double SideB
            {
                get { return sideB; }
                set { sideB = value; }
            }
            private double sideC;

            public double SideC
            {
                get { return sideC; }
                set { sideC = value; }
            }
            public Triangle()
            {

            }
            /// <summary>
            /// Sets all three sides to the same length, so it gives an equilateral triangle with
            /// side sA.
            /// </summary>
            public Triangle(double sA)
            {
                this.sideC = this.sideB = this.sideA = sA;
            }
            /// <summary>
            /// Uses strict triangle inequalities, so degenerate sides fail: 1, 2, 3 gives 1+2 &gt;
            /// 3, which is false. All-zero sides also fail.
            /// </summary>
            public bool test()
            {
                if (sideA + sideB > sideC && sideB + sideC > sideA && sideA + sideC > sideB)
                {
                    return true;
                }
                else
                    return false;
            }
            /// <summary>
            /// Returns the plain sum of the sides, e.g. 3+4+5 = 12.
            /// </summary>
            public double triCir()
            {
                double cir = sideA + sideB + sideC;
                return cir;
            }
            /// <summary>
            /// Uses Heron's formula. For 3, 4, 5: p = 6, the product is 6·3·2·1 = 36, and the area
            /// is 6. It is only meaningful after test() passes.
            /// </summary>
            public double triArea()
            {
                double p = (sideA + sideB + sideC) / 2;
                double s = Math.Sqrt(p * (p - sideA) * (p - sideB) * (p - sideC));
                return s;
            }
        }

        public frmTriangle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 计算按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCal_Click(object sender, EventArgs e)
        {
            // All sides start at zero and are replaced by the parsed values below.
            Triangle tri = new Triangle(0);
            // double.TryParse follows the current culture; empty or non-numeric text gets a
            // warning before the triangle check runs.
            double sa, sb, sc;
            // The || short-circuits, so once one box fails to parse, the later boxes are not read.
            if (!double.TryParse(txtSideA.Text, out sa) || !double.TryParse(txtSideB.Text, out sb)
                || !double.TryParse(txtSideC.Text, out sc))
            {
                MessageBox.Show("边长必须是数字，请重新输入");
                return;
            }
            tri.SideA = sa;
            tri.SideB = sb;
            tri.SideC = sc;
            double cir, area;
            bool tris = tri.test();
            if (tris == false)
            {
                MessageBox.Show("不能构成三角形请重新输入");
                // Clears the inputs as well as all three outputs, so no stale results stay on
                // screen.
                txtSideA.Text = txtSideB.Text = txtSideC.Text = txtCir.Text = txtArea.Text = txtRes.Text = "";
            }
            else
            {
                cir = tri.triCir();
                area = tri.triArea();
                txtCir.Text = cir.ToString();
                txtArea.Text = area.ToString();
                // Exact double comparison picks the wording: 2, 2, 2 gives the equilateral
                // sentence, while 2, 2, 2.0001 lists all three sides.
                if (tri.SideA == tri.SideB && tri.SideB == tri.SideC)
                {
                    txtRes.Text = "等边三角形边长为：" + tri.SideA + "厘米";
                }
                else
                    txtRes.Text = "三角形三边长分别为：" + tri.SideA + "厘米、" + tri.SideB + "厘米和" + tri.SideC + "厘米。";
            }
        }

        /// <summary>
        /// 窗体加载时显示范例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTriangle_Load(object sender, EventArgs e)
        {
            // Shows a zero-sided sample without calling test(). The perimeter and area come out as
            // 0, and the equal-sides sentence is chosen.
            double sa, sb, sc, cir, area;
            Triangle tri = new Triangle(0);
            sa = tri.SideA;
            sb = tri.SideB;
            sc = tri.SideC;
            txtSideA.Text = sa.ToString();
            txtSideB.Text = sb.ToString();
            txtSideC.Text = sc.ToString();
            cir = tri.triCir();
            area = tri.triArea();
            txtCir.Text = cir.ToString();
            txtArea.Text = area.ToString();
            if (tri.SideA == tri.SideB && tri.SideB == tri.SideC)
            {
                txtRes.Text = "等边三角形边长为：" + tri.SideA + "厘米";
            }
            else
                txtRes.Text = "三角形三边长分别为：" + tri.SideA + "厘米、" + tri.SideB + "厘米和" + tri.SideC + "厘米。";
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the labels and boxes and attaches btnCal_Click and frmTriangle_Load. Those
        /// handlers only run because of this wiring, and the form's constructor calls it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCal = new System.Windows.Forms.Button();
            this.lblSide = new System.Windows.Forms.Label();
            this.lblU1 = new System.Windows.Forms.Label();
            this.lblU2 = new System.Windows.Forms.Label();
            this.lblU3 = new System.Windows.Forms.Label();
            this.lblCir = new System.Windows.Forms.Label();
            this.lblU4 = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblU5 = new System.Windows.Forms.Label();
            this.txtSideA = new System.Windows.Forms.TextBox();
            this.txtSideB = new System.Windows.Forms.TextBox();
            this.txtSideC = new System.Windows.Forms.TextBox();
            this.txtCir = new System.Windows.Forms.TextBox();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCal
            // 
            this.btnCal.Location = new System.Drawing.Point(130, 319);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new System.Drawing.Size(75, 23);
            this.btnCal.TabIndex = 0;
            this.btnCal.Text = "计算";
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
            // 
            // lblSide
            // 
            this.lblSide.AutoSize = true;
            this.lblSide.Location = new System.Drawing.Point(48, 36);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(77, 12);
            this.lblSide.TabIndex = 1;
            this.lblSide.Text = "三角形三边：";
            // 
            // lblU1
            // 
            this.lblU1.AutoSize = true;
            this.lblU1.Location = new System.Drawing.Point(237, 36);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(29, 12);
            this.lblU1.TabIndex = 2;
            this.lblU1.Text = "厘米";
            // 
            // lblU2
            // 
            this.lblU2.AutoSize = true;
            this.lblU2.Location = new System.Drawing.Point(239, 76);
            this.lblU2.Name = "lblU2";
            this.lblU2.Size = new System.Drawing.Size(29, 12);
            this.lblU2.TabIndex = 3;
            this.lblU2.Text = "厘米";
            // 
            // lblU3
            // 
            this.lblU3.AutoSize = true;
            this.lblU3.Location = new System.Drawing.Point(239, 117);
            this.lblU3.Name = "lblU3";
            this.lblU3.Size = new System.Drawing.Size(29, 12);
            this.lblU3.TabIndex = 4;
            this.lblU3.Text = "厘米";
            // 
            // lblCir
            // 
            this.lblCir.AutoSize = true;
            this.lblCir.Location = new System.Drawing.Point(50, 167);
            this.lblCir.Name = "lblCir";
            this.lblCir.Size = new System.Drawing.Size(77, 12);
            this.lblCir.TabIndex = 5;
            this.lblCir.Text = "三角形周长：";
            // 
            // lblU4
            // 
            this.lblU4.AutoSize = true;
            this.lblU4.Location = new System.Drawing.Point(241, 167);
            this.lblU4.Name = "lblU4";
            this.lblU4.Size = new System.Drawing.Size(29, 12);
            this.lblU4.TabIndex = 6;
            this.lblU4.Text = "厘米";
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(52, 213);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(77, 12);
            this.lblArea.TabIndex = 7;
            this.lblArea.Text = "三角形面积：";
            // 
            // lblU5
            // 
            this.lblU5.AutoSize = true;
            this.lblU5.Location = new System.Drawing.Point(243, 213);
            this.lblU5.Name = "lblU5";
            this.lblU5.Size = new System.Drawing.Size(53, 12);
            this.lblU5.TabIndex = 8;
            this.lblU5.Text = "平方厘米";
            // 
            // txtSideA
            // 
            this.txtSideA.Location = new System.Drawing.Point(119, 36);
            this.txtSideA.Name = "txtSideA";
            this.txtSideA.Size = new System.Drawing.Size(100, 21);
            this.txtSideA.TabIndex = 9;
            // 
            // txtSideB
            // 
            this.txtSideB.Location = new System.Drawing.Point(119, 76);
            this.txtSideB.Name = "txtSideB";
            this.txtSideB.Size = new System.Drawing.Size(100, 21);
            this.txtSideB.TabIndex = 10;
            // 
            // txtSideC
            // 
            this.txtSideC.Location = new System.Drawing.Point(119, 107);
            this.txtSideC.Name = "txtSideC";
            this.txtSideC.Size = new System.Drawing.Size(100, 21);
            this.txtSideC.TabIndex = 11;
            // 
            // txtCir
            // 
            this.txtCir.Location = new System.Drawing.Point(119, 167);
            this.txtCir.Name = "txtCir";
            this.txtCir.ReadOnly = true;
            this.txtCir.Size = new System.Drawing.Size(100, 21);
            this.txtCir.TabIndex = 12;
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(119, 213);
            this.txtArea.Name = "txtArea";
            this.txtArea.ReadOnly = true;
            this.txtArea.Size = new System.Drawing.Size(100, 21);
            this.txtArea.TabIndex = 13;
            // 
            // txtRes
            // 
            this.txtRes.Location = new System.Drawing.Point(50, 266);
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new System.Drawing.Size(256, 21);
            this.txtRes.TabIndex = 14;
            // 
            // frmTriangle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 365);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.txtCir);
            this.Controls.Add(this.txtSideC);
            this.Controls.Add(this.txtSideB);
            this.Controls.Add(this.txtSideA);
            this.Controls.Add(this.lblU5);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.lblU4);
            this.Controls.Add(this.lblCir);
            this.Controls.Add(this.lblU3);
            this.Controls.Add(this.lblU2);
            this.Controls.Add(this.lblU1);
            this.Controls.Add(this.lblSide);
            this.Controls.Add(this.btnCal);
            this.Name = "frmTriangle";
            this.Text = "计算三角形周长和面积";
            this.Load += new System.EventHandler(this.frmTriangle_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCal;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.Label lblU2;
        private System.Windows.Forms.Label lblU3;
        private System.Windows.Forms.Label lblCir;
        private System.Windows.Forms.Label lblU4;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblU5;
        private System.Windows.Forms.TextBox txtSideA;
        private System.Windows.Forms.TextBox txtSideB;
        private System.Windows.Forms.TextBox txtSideC;
        private System.Windows.Forms.TextBox txtCir;
        private System.Windows.Forms.TextBox txtArea;
        private System.Windows.Forms.TextBox txtRes;

    }
}
