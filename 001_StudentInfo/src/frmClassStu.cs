/*
 * Two list boxes hold names for two classes, and the buttons move the selected name from one list
 * to the other. Selecting an item in either list copies its text into txtSel. All four handlers
 * share the two lists and the text box, and are wired in InitializeComponent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace StudentInfo
{
	public class frmClassStu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblClass1;
		private System.Windows.Forms.Label lblClass2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstClass1;
		private System.Windows.Forms.ListBox lstClass2;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.TextBox txtSel;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.lblClass1 = new System.Windows.Forms.Label();
			this.lblClass2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lstClass1 = new System.Windows.Forms.ListBox();
			this.lstClass2 = new System.Windows.Forms.ListBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.txtSel = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblClass1
			// 
			this.lblClass1.AutoSize = true;
			this.lblClass1.Location = new System.Drawing.Point(23, 19);
			this.lblClass1.Name = "lblClass1";
			this.lblClass1.Size = new System.Drawing.Size(71, 12);
			this.lblClass1.TabIndex = 0;
			this.lblClass1.Text = "计应091班：";
			// 
			// lblClass2
			// 
			this.lblClass2.AutoSize = true;
			this.lblClass2.Location = new System.Drawing.Point(179, 19);
			this.lblClass2.Name = "lblClass2";
			this.lblClass2.Size = new System.Drawing.Size(71, 12);
			this.lblClass2.TabIndex = 1;
			this.lblClass2.Text = "计应092班：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 203);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "您的选择是：";
			// 
			// lstClass1
			// 
			this.lstClass1.FormattingEnabled = true;
			this.lstClass1.ItemHeight = 12;
			this.lstClass1.Items.AddRange(new object[] {
									"赵明",
									"钱宁",
									"孙雪",
									"周文"});
			this.lstClass1.Location = new System.Drawing.Point(25, 48);
			this.lstClass1.Name = "lstClass1";
			this.lstClass1.Size = new System.Drawing.Size(75, 136);
			this.lstClass1.TabIndex = 3;
			this.lstClass1.SelectedIndexChanged += new System.EventHandler(this.lstClass1_SelectedIndexChanged);
			// 
			// lstClass2
			// 
			this.lstClass2.FormattingEnabled = true;
			this.lstClass2.ItemHeight = 12;
			this.lstClass2.Items.AddRange(new object[] {
									"吴涛",
									"郑凯",
									"王娟",
									"冯杰"});
			this.lstClass2.Location = new System.Drawing.Point(181, 48);
			this.lstClass2.Name = "lstClass2";
			this.lstClass2.Size = new System.Drawing.Size(75, 136);
			this.lstClass2.TabIndex = 4;
			this.lstClass2.SelectedIndexChanged += new System.EventHandler(this.lstClass2_SelectedIndexChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(106, 78);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(59, 23);
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = "添加->";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(106, 132);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(59, 23);
			this.btnDel.TabIndex = 6;
			this.btnDel.Text = "<-删除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// txtSel
			// 
			this.txtSel.Location = new System.Drawing.Point(106, 199);
			this.txtSel.Name = "txtSel";
			this.txtSel.Size = new System.Drawing.Size(150, 21);
			this.txtSel.TabIndex = 7;
			// 
			// frmClassStu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.txtSel);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lstClass2);
			this.Controls.Add(this.lstClass1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblClass2);
			this.Controls.Add(this.lblClass1);
			this.Name = "frmClassStu";
			this.Text = "班级学生选择";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Disposed in Dispose; it stays null because InitializeComponent registers nothing in it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public frmClassStu()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// txtSel shows whichever list was clicked last; with no selection the text is left
		/// unchanged.
		/// </summary>
		void lstClass1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lstClass1.SelectedItem != null)
				this.txtSel.Text = this.lstClass1.SelectedItem.ToString();
		}
		
		void lstClass2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lstClass2.SelectedItem != null)
				this.txtSel.Text = this.lstClass2.SelectedItem.ToString();
		}
		
		/// <summary>
		/// The item is added to lstClass2 only if absent there, but is removed from lstClass1
		/// either way, so a name already on the right just vanishes from the left.
		/// </summary>
		void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (this.lstClass1.SelectedItem != null && !this.lstClass2.Items.Contains(this.lstClass1.SelectedItem))
				this.lstClass2.Items.Add(this.lstClass1.SelectedItem);
			this.lstClass1.Items.Remove(this.lstClass1.SelectedItem);
		}
		
		/// <summary>
		/// Mirror of btnAdd_Click, moving items from lstClass2 back to lstClass1.
		/// </summary>
		void btnDel_Click(object sender, System.EventArgs e)
		{
			if (this.lstClass2.SelectedItem != null && !this.lstClass1.Items.Contains(this.lstClass2.SelectedItem))
				this.lstClass1.Items.Add(this.lstClass2.SelectedItem);
			this.lstClass2.Items.Remove(this.lstClass2.SelectedItem);
		}
	}
}
