namespace triArea2
{
    partial class frmTriangle
    {
        private System.Windows.Forms.TextBox txtSideA;
        private System.Windows.Forms.TextBox txtSideB;
        private System.Windows.Forms.TextBox txtSideC;
        private System.Windows.Forms.TextBox txtCir;
        private System.Windows.Forms.TextBox txtArea;
        private System.Windows.Forms.TextBox txtRes;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.Label lblU2;
        private System.Windows.Forms.Label lblU3;
        private System.Windows.Forms.Label lblU4;
        private System.Windows.Forms.Label lblU5;
        private System.Windows.Forms.Label lblCir;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Button btnCal;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtSideA = new System.Windows.Forms.TextBox();
            this.txtSideB = new System.Windows.Forms.TextBox();
            this.txtSideC = new System.Windows.Forms.TextBox();
            this.txtCir = new System.Windows.Forms.TextBox();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.lblSide = new System.Windows.Forms.Label();
            this.lblU1 = new System.Windows.Forms.Label();
            this.lblU2 = new System.Windows.Forms.Label();
            this.lblU3 = new System.Windows.Forms.Label();
            this.lblU4 = new System.Windows.Forms.Label();
            this.lblU5 = new System.Windows.Forms.Label();
            this.lblCir = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.btnCal = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // txtSideA
            this.txtSideA.Location = new System.Drawing.Point(112, 22);
            this.txtSideA.Name = "txtSideA";
            this.txtSideA.Size = new System.Drawing.Size(100, 21);
            this.txtSideA.TabIndex = 0;

            // txtSideB
            this.txtSideB.Location = new System.Drawing.Point(112, 66);
            this.txtSideB.Name = "txtSideB";
            this.txtSideB.Size = new System.Drawing.Size(100, 21);
            this.txtSideB.TabIndex = 1;

            // txtSideC
            this.txtSideC.Location = new System.Drawing.Point(112, 106);
            this.txtSideC.Name = "txtSideC";
            this.txtSideC.Size = new System.Drawing.Size(100, 21);
            this.txtSideC.TabIndex = 2;

            // txtCir
            this.txtCir.Location = new System.Drawing.Point(112, 151);
            this.txtCir.Name = "txtCir";
            this.txtCir.Size = new System.Drawing.Size(100, 21);
            this.txtCir.TabIndex = 3;

            // txtArea
            this.txtArea.Location = new System.Drawing.Point(112, 196);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(100, 21);
            this.txtArea.TabIndex = 4;

            // txtRes
            this.txtRes.Location = new System.Drawing.Point(32, 240);
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new System.Drawing.Size(274, 21);
            this.txtRes.TabIndex = 5;

            // lblSide
            this.lblSide.AutoSize = true;
            this.lblSide.Location = new System.Drawing.Point(30, 31);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(77, 12);
            this.lblSide.TabIndex = 6;
            this.lblSide.Text = "三角形三边：";

            // lblU1
            this.lblU1.AutoSize = true;
            this.lblU1.Location = new System.Drawing.Point(230, 31);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(29, 12);
            this.lblU1.TabIndex = 7;
            this.lblU1.Text = "厘米";

            // lblU2
            this.lblU2.AutoSize = true;
            this.lblU2.Location = new System.Drawing.Point(232, 74);
            this.lblU2.Name = "lblU2";
            this.lblU2.Size = new System.Drawing.Size(29, 12);
            this.lblU2.TabIndex = 8;
            this.lblU2.Text = "厘米";

            // lblU3
            this.lblU3.AutoSize = true;
            this.lblU3.Location = new System.Drawing.Point(234, 114);
            this.lblU3.Name = "lblU3";
            this.lblU3.Size = new System.Drawing.Size(29, 12);
            this.lblU3.TabIndex = 9;
            this.lblU3.Text = "厘米";

            // lblU4
            this.lblU4.AutoSize = true;
            this.lblU4.Location = new System.Drawing.Point(232, 159);
            this.lblU4.Name = "lblU4";
            this.lblU4.Size = new System.Drawing.Size(29, 12);
            this.lblU4.TabIndex = 10;
            this.lblU4.Text = "厘米";

            // lblU5
            this.lblU5.AutoSize = true;
            this.lblU5.Location = new System.Drawing.Point(232, 204);
            this.lblU5.Name = "lblU5";
            this.lblU5.Size = new System.Drawing.Size(53, 12);
            this.lblU5.TabIndex = 11;
            this.lblU5.Text = "平方厘米";

            // lblCir
            this.lblCir.AutoSize = true;
            this.lblCir.Location = new System.Drawing.Point(32, 151);
            this.lblCir.Name = "lblCir";
            this.lblCir.Size = new System.Drawing.Size(77, 12);
            this.lblCir.TabIndex = 12;
            this.lblCir.Text = "三角形周长：";

            // lblArea
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(32, 203);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(77, 12);
            this.lblArea.TabIndex = 13;
            this.lblArea.Text = "三角形面积：";

            // btnCal
            this.btnCal.Location = new System.Drawing.Point(112, 279);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new System.Drawing.Size(75, 23);
            this.btnCal.TabIndex = 14;
            this.btnCal.Text = "计算";
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);

            // frmTriangle
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 308);
            this.Controls.Add(this.btnCal);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.lblCir);
            this.Controls.Add(this.lblU5);
            this.Controls.Add(this.lblU4);
            this.Controls.Add(this.lblU3);
            this.Controls.Add(this.lblU2);
            this.Controls.Add(this.lblU1);
            this.Controls.Add(this.lblSide);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.txtCir);
            this.Controls.Add(this.txtSideC);
            this.Controls.Add(this.txtSideB);
            this.Controls.Add(this.txtSideA);
            this.Name = "frmTriangle";
            this.Text = "计算三角形周长和面积";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
