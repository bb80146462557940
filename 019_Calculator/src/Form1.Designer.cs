namespace Calculator
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            lblOp1 = new System.Windows.Forms.Label();
            txtOp1 = new System.Windows.Forms.TextBox();
            txtResult = new System.Windows.Forms.TextBox();
            lblOperation = new System.Windows.Forms.Label();
            lblOp2 = new System.Windows.Forms.Label();
            lblResult = new System.Windows.Forms.Label();
            btnCalculator = new System.Windows.Forms.Button();
            btnClear = new System.Windows.Forms.Button();
            lblOper = new System.Windows.Forms.Label();
            combOperation = new System.Windows.Forms.ComboBox();
            txtOp2 = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("华文新魏", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblTitle.ForeColor = System.Drawing.Color.ForestGreen;
            lblTitle.Location = new System.Drawing.Point(103, 31);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(163, 30);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "简易计算器";
            // 
            // lblOp1
            // 
            lblOp1.AutoSize = true;
            lblOp1.Location = new System.Drawing.Point(61, 87);
            lblOp1.Name = "lblOp1";
            lblOp1.Size = new System.Drawing.Size(59, 12);
            lblOp1.TabIndex = 1;
            lblOp1.Text = "操作数1：";
            // 
            // txtOp1
            // 
            txtOp1.Location = new System.Drawing.Point(148, 87);
            txtOp1.Name = "txtOp1";
            txtOp1.Size = new System.Drawing.Size(100, 21);
            txtOp1.TabIndex = 2;
            // 
            // txtResult
            // 
            txtResult.Location = new System.Drawing.Point(148, 200);
            txtResult.Name = "txtResult";
            txtResult.Size = new System.Drawing.Size(100, 21);
            txtResult.TabIndex = 4;
            // 
            // lblOperation
            // 
            lblOperation.AutoSize = true;
            lblOperation.Location = new System.Drawing.Point(61, 126);
            lblOperation.Name = "lblOperation";
            lblOperation.Size = new System.Drawing.Size(0, 12);
            lblOperation.TabIndex = 3;
            lblOperation.Tag = "运算符：";
            // 
            // lblOp2
            // 
            lblOp2.AutoSize = true;
            lblOp2.Location = new System.Drawing.Point(61, 159);
            lblOp2.Name = "lblOp2";
            lblOp2.Size = new System.Drawing.Size(59, 12);
            lblOp2.TabIndex = 5;
            lblOp2.Text = "操作数2：";
            // 
            // lblResult
            // 
            lblResult.AutoSize = true;
            lblResult.Location = new System.Drawing.Point(61, 200);
            lblResult.Name = "lblResult";
            lblResult.Size = new System.Drawing.Size(41, 12);
            lblResult.TabIndex = 7;
            lblResult.Text = "结果：";
            // 
            // btnCalculator
            // 
            btnCalculator.Location = new System.Drawing.Point(63, 248);
            btnCalculator.Name = "btnCalculator";
            btnCalculator.Size = new System.Drawing.Size(75, 23);
            btnCalculator.TabIndex = 9;
            btnCalculator.Text = "计算";
            btnCalculator.UseVisualStyleBackColor = true;
            btnCalculator.Click += btnCalculator_Click;
            // 
            // btnClear
            // 
            btnClear.Location = new System.Drawing.Point(173, 248);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(75, 23);
            btnClear.TabIndex = 10;
            btnClear.Text = "清除";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // lblOper
            // 
            lblOper.AutoSize = true;
            lblOper.Location = new System.Drawing.Point(61, 126);
            lblOper.Name = "lblOper";
            lblOper.Size = new System.Drawing.Size(53, 12);
            lblOper.TabIndex = 11;
            lblOper.Text = "运算符：";
            // 
            // combOperation
            // 
            combOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combOperation.FormattingEnabled = true;
            combOperation.Items.AddRange(new object[] { "＋", "-", "×", "÷", "\"\"" });
            combOperation.Location = new System.Drawing.Point(148, 123);
            combOperation.Name = "combOperation";
            combOperation.Size = new System.Drawing.Size(103, 20);
            combOperation.TabIndex = 12;
            // 
            // txtOp2
            // 
            txtOp2.Location = new System.Drawing.Point(148, 159);
            txtOp2.Name = "txtOp2";
            txtOp2.Size = new System.Drawing.Size(100, 21);
            txtOp2.TabIndex = 13;
            txtOp2.TextChanged += textBox1_TextChanged;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(312, 303);
            Controls.Add(txtOp2);
            Controls.Add(combOperation);
            Controls.Add(lblOper);
            Controls.Add(btnClear);
            Controls.Add(btnCalculator);
            Controls.Add(lblResult);
            Controls.Add(lblOp2);
            Controls.Add(txtResult);
            Controls.Add(lblOperation);
            Controls.Add(txtOp1);
            Controls.Add(lblOp1);
            Controls.Add(lblTitle);
            Name = "Form1";
            Text = "Form1";
            Load += Form1_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblOp1;
        private System.Windows.Forms.TextBox txtOp1;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.Label lblOp2;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnCalculator;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblOper;
        private System.Windows.Forms.ComboBox combOperation;
        private System.Windows.Forms.TextBox txtOp2;
    }
}
