/*
 * A Windows Forms window that computes income tax and net pay from a gross pay entry and a
 * deduction entry. The Compute handler parses both inputs and rejects bad ones. It then takes a
 * fixed 2000 allowance off the pay after deduction and applies a banded rate to the rest, writing
 * tax and net pay into read-only boxes. Clear empties all four boxes. The controls and both click
 * handlers are created and wired in InitializeComponent, which the constructor must run before
 * either button can fire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tax3
{
    public class FrmComputer : Form
    {
        private TextBox txtPay;
        private Label lblPay;
        private Label lblMoney;
        private TextBox txtMoney;
        private Label lblIncome;
        private TextBox txtIncome;
        private Label lblreally;
        private TextBox txtreally;
        private Button btnCompute;
        private Button btnClear;
        /// <summary>
        /// Stays null here because InitializeComponent adds nothing to it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmComputer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Derives tax and net pay from the two entries; a non-numeric entry is refused, and a
        /// negative entry clears both inputs and computes nothing.
        /// </summary>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            double pay, money;
            // The || short-circuits, so money is parsed only after pay parses; both must be
            // numbers before any check below runs.
            if (!double.TryParse(txtPay.Text, out pay) || !double.TryParse(txtMoney.Text, out money))
            {
                MessageBox.Show("工资或保险金必须是数字，请重新输入");
                return;
            }
            double income, incomeTax, really;

            // This branch leaves the tax and net boxes showing their previous values.
            if (pay < 0 || money < 0)
            {
                MessageBox.Show("工资或保险金不能为负，请重新输入");
                txtPay.Text = "";
                txtMoney.Text = "";
                txtPay.Focus();
            }
            else
            {
                // Example: pay 5000 and deduction 500 give income 2500.
                income = pay - money - 2000;
                // Each band subtracts a constant that keeps bands continuous, e.g. at 500 both
                // 500*0.05 and 500*0.1-25 give 25; income 2500 yields 2500*0.15-125 = 250.
                if (income > 0 && income <= 500)
                {
                    incomeTax = income * 0.05;
                }
                else if (income > 500 && income <= 2000)
                {
                    incomeTax = income * 0.1 - 25;
                }
                else if (income > 2000 && income <= 5000)
                {
                    incomeTax = income * 0.15 - 125;
                }
                else if (income > 5000 && income <= 20000)
                {
                    incomeTax = income * 0.2 - 375;
                }
                else if (income > 20000 && income <= 40000)
                {
                    incomeTax = income * 0.25 - 1375;
                }
                else if (income > 40000 && income <= 60000)
                {
                    incomeTax = income * 0.3 - 3375;
                }
                else if (income > 60000 && income <= 80000)
                {
                    incomeTax = income * 0.35 - 6375;
                }
                else if (income > 80000 && income <= 100000)
                {
                    incomeTax = income * 0.4 - 10375;
                }
                else if (income > 100000)
                {
                    incomeTax = income * 0.45 - 15375;
                }
                else
                {
                    // Reached when income is at or below zero, so no tax is due.
                    incomeTax = 0;
                }

                // Net pay is pay minus deduction minus tax, so 5000-500-250 = 4250; the allowance
                // is not subtracted here.
                really = pay - money - incomeTax;
                // Default ToString formatting, so results are not rounded.
                txtIncome.Text = incomeTax.ToString();
                txtreally.Text = really.ToString();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtPay.Text = "";
            txtMoney.Text = "";
            txtIncome.Text = "";
            txtreally.Text = "";
            txtPay.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are positioned and added, then resumed once; both
        /// Click events are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPay = new TextBox();
            this.lblPay = new Label();
            this.lblMoney = new Label();
            this.txtMoney = new TextBox();
            this.lblIncome = new Label();
            this.txtIncome = new TextBox();
            this.lblreally = new Label();
            this.txtreally = new TextBox();
            this.btnCompute = new Button();
            this.btnClear = new Button();
            this.SuspendLayout();

            // txtPay
            this.txtPay.Location = new Point(150, 64);
            this.txtPay.Name = "txtPay";
            this.txtPay.Size = new Size(100, 21);
            this.txtPay.TabIndex = 0;

            // lblPay
            this.lblPay.AutoSize = true;
            this.lblPay.Location = new Point(53, 73);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new Size(53, 12);
            this.lblPay.TabIndex = 1;
            this.lblPay.Text = "应发工资";

            // lblMoney
            this.lblMoney.AutoSize = true;
            this.lblMoney.Location = new Point(53, 116);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new Size(65, 12);
            this.lblMoney.TabIndex = 3;
            this.lblMoney.Text = "三金或四金";

            // txtMoney
            this.txtMoney.Location = new Point(150, 107);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new Size(100, 21);
            this.txtMoney.TabIndex = 2;

            // lblIncome
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new Point(53, 157);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new Size(65, 12);
            this.lblIncome.TabIndex = 5;
            this.lblIncome.Text = "个人所得税";

            // txtIncome
            this.txtIncome.Location = new Point(150, 148);
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.ReadOnly = true;
            this.txtIncome.Size = new Size(100, 21);
            this.txtIncome.TabIndex = 4;

            // lblreally
            this.lblreally.AutoSize = true;
            this.lblreally.Location = new Point(53, 202);
            this.lblreally.Name = "lblreally";
            this.lblreally.Size = new Size(53, 12);
            this.lblreally.TabIndex = 7;
            this.lblreally.Text = "实发工资";

            // txtreally
            this.txtreally.Location = new Point(150, 193);
            this.txtreally.Name = "txtreally";
            this.txtreally.ReadOnly = true;
            this.txtreally.Size = new Size(100, 21);
            this.txtreally.TabIndex = 6;

            // btnCompute
            this.btnCompute.Location = new Point(55, 261);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new Size(75, 23);
            this.btnCompute.TabIndex = 8;
            this.btnCompute.Text = "计算";
            this.btnCompute.UseVisualStyleBackColor = true;
            this.btnCompute.Click += new EventHandler(this.btnCompute_Click);

            // btnClear
            this.btnClear.Location = new Point(175, 261);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(75, 23);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "清除";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);

            // FrmComputer
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(317, 327);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCompute);
            this.Controls.Add(this.lblreally);
            this.Controls.Add(this.txtreally);
            this.Controls.Add(this.lblIncome);
            this.Controls.Add(this.txtIncome);
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.txtPay);
            this.Name = "FrmComputer";
            this.Text = "计算实发工资";

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
