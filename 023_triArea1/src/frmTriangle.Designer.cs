namespace triArea1
{
    partial class frmTriangle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.txtRes = new System.Windows.Forms.TextBox();
            this.txtSideA = new System.Windows.Forms.TextBox();
            this.txtSideB = new System.Windows.Forms.TextBox();
            this.txtSideC = new System.Windows.Forms.TextBox();
            this.txtCir = new System.Windows.Forms.TextBox();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCal
            // 
            this.btnCal.Location = new System.Drawing.Point(132, 290);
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
            this.lblSide.Location = new System.Drawing.Point(35, 41);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(65, 12);
            this.lblSide.TabIndex = 1;
            this.lblSide.Text = "三角形三边";
            // 
            // lblU1
            // 
            this.lblU1.AutoSize = true;
            this.lblU1.Location = new System.Drawing.Point(235, 33);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(29, 12);
            this.lblU1.TabIndex = 2;
            this.lblU1.Text = "厘米";
            // 
            // lblU2
            // 
            this.lblU2.AutoSize = true;
            this.lblU2.Location = new System.Drawing.Point(235, 73);
            this.lblU2.Name = "lblU2";
            this.lblU2.Size = new System.Drawing.Size(29, 12);
            this.lblU2.TabIndex = 3;
            this.lblU2.Text = "厘米";
            // 
            // lblU3
            // 
            this.lblU3.AutoSize = true;
            this.lblU3.Location = new System.Drawing.Point(235, 112);
            this.lblU3.Name = "lblU3";
            this.lblU3.Size = new System.Drawing.Size(29, 12);
            this.lblU3.TabIndex = 4;
            this.lblU3.Text = "厘米";
            // 
            // lblCir
            // 
            this.lblCir.AutoSize = true;
            this.lblCir.Location = new System.Drawing.Point(23, 154);
            this.lblCir.Name = "lblCir";
            this.lblCir.Size = new System.Drawing.Size(77, 12);
            this.lblCir.TabIndex = 5;
            this.lblCir.Text = "三角形周长：";
            // 
            // lblU4
            // 
            this.lblU4.AutoSize = true;
            this.lblU4.Location = new System.Drawing.Point(235, 153);
            this.lblU4.Name = "lblU4";
            this.lblU4.Size = new System.Drawing.Size(29, 12);
            this.lblU4.TabIndex = 6;
            this.lblU4.Text = "厘米";
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(23, 200);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(77, 12);
            this.lblArea.TabIndex = 7;
            this.lblArea.Text = "三角形面积：";
            // 
            // lblU5
            // 
            this.lblU5.AutoSize = true;
            this.lblU5.Location = new System.Drawing.Point(235, 200);
            this.lblU5.Name = "lblU5";
            this.lblU5.Size = new System.Drawing.Size(53, 12);
            this.lblU5.TabIndex = 8;
            this.lblU5.Text = "平方厘米";
            // 
            // txtRes
            // 
            this.txtRes.Location = new System.Drawing.Point(25, 244);
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new System.Drawing.Size(300, 21);
            this.txtRes.TabIndex = 9;
            // 
            // txtSideA
            // 
            this.txtSideA.Location = new System.Drawing.Point(107, 31);
            this.txtSideA.Name = "txtSideA";
            this.txtSideA.Size = new System.Drawing.Size(100, 21);
            this.txtSideA.TabIndex = 10;
            // 
            // txtSideB
            // 
            this.txtSideB.Location = new System.Drawing.Point(107, 71);
            this.txtSideB.Name = "txtSideB";
            this.txtSideB.Size = new System.Drawing.Size(100, 21);
            this.txtSideB.TabIndex = 11;
            // 
            // txtSideC
            // 
            this.txtSideC.Location = new System.Drawing.Point(107, 110);
            this.txtSideC.Name = "txtSideC";
            this.txtSideC.Size = new System.Drawing.Size(100, 21);
            this.txtSideC.TabIndex = 12;
            // 
            // txtCir
            // 
            this.txtCir.Location = new System.Drawing.Point(107, 153);
            this.txtCir.Name = "txtCir";
            this.txtCir.ReadOnly = true;
            this.txtCir.Size = new System.Drawing.Size(100, 21);
            this.txtCir.TabIndex = 13;
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(107, 190);
            this.txtArea.Name = "txtArea";
            this.txtArea.ReadOnly = true;
            this.txtArea.Size = new System.Drawing.Size(100, 21);
            this.txtArea.TabIndex = 14;
            // 
            // frmTriangle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 325);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.txtCir);
            this.Controls.Add(this.txtSideC);
            this.Controls.Add(this.txtSideB);
            this.Controls.Add(this.txtSideA);
            this.Controls.Add(this.txtRes);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCal;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.Label lblU2;
        private System.Windows.Forms.Label lblU3;
        private System.Windows.Forms.Label lblCir;
        private System.Windows.Forms.Label lblU4;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblU5;
        private System.Windows.Forms.TextBox txtRes;
        private System.Windows.Forms.TextBox txtSideA;
        private System.Windows.Forms.TextBox txtSideB;
        private System.Windows.Forms.TextBox txtSideC;
        private System.Windows.Forms.TextBox txtCir;
        private System.Windows.Forms.TextBox txtArea;
    }
}
