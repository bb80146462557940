namespace StudentInfo
{
    partial class frmStuInfoUpdate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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

        private void InitializeComponent()
        {
            this.cboClassName = new System.Windows.Forms.ComboBox();
            this.cboDepartName = new System.Windows.Forms.ComboBox();
            this.dtpStudyDate = new System.Windows.Forms.DateTimePicker();
            this.txtStudentIDCard = new System.Windows.Forms.TextBox();
            this.rbtW = new System.Windows.Forms.RadioButton();
            this.rbtM = new System.Windows.Forms.RadioButton();
            this.txtExtendField = new System.Windows.Forms.TextBox();
            this.lblStudentAdd = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtStudentTel = new System.Windows.Forms.TextBox();
            this.txtStudentName = new System.Windows.Forms.TextBox();
            this.txtStudentID = new System.Windows.Forms.TextBox();
            this.lblStudentIDCard = new System.Windows.Forms.Label();
            this.lblStudyDate = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblExtendField = new System.Windows.Forms.Label();
            this.lblStudentSex = new System.Windows.Forms.Label();
            this.lblClassName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblStudentName = new System.Windows.Forms.Label();
            this.LBLDepartName = new System.Windows.Forms.Label();
            this.lblStudentTel = new System.Windows.Forms.Label();
            this.lblStudentID = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboClassName
            // 
            this.cboClassName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassName.FormattingEnabled = true;
            this.cboClassName.Location = new System.Drawing.Point(316, 81);
            this.cboClassName.Name = "cboClassName";
            this.cboClassName.Size = new System.Drawing.Size(121, 20);
            this.cboClassName.TabIndex = 12;
            // 
            // cboDepartName
            // 
            this.cboDepartName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDepartName.FormattingEnabled = true;
            this.cboDepartName.Location = new System.Drawing.Point(316, 41);
            this.cboDepartName.Name = "cboDepartName";
            this.cboDepartName.Size = new System.Drawing.Size(121, 20);
            this.cboDepartName.TabIndex = 12;
            this.cboDepartName.SelectedIndexChanged += new System.EventHandler(this.cboDepartName_SelectedIndexChanged);
            // 
            // dtpStudyDate
            // 
            this.dtpStudyDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStudyDate.Location = new System.Drawing.Point(107, 178);
            this.dtpStudyDate.Name = "dtpStudyDate";
            this.dtpStudyDate.Size = new System.Drawing.Size(114, 21);
            this.dtpStudyDate.TabIndex = 7;
            // 
            // txtStudentIDCard
            // 
            this.txtStudentIDCard.Location = new System.Drawing.Point(316, 179);
            this.txtStudentIDCard.Name = "txtStudentIDCard";
            this.txtStudentIDCard.Size = new System.Drawing.Size(121, 21);
            this.txtStudentIDCard.TabIndex = 9;
            // 
            // rbtW
            // 
            this.rbtW.AutoSize = true;
            this.rbtW.Location = new System.Drawing.Point(171, 131);
            this.rbtW.Name = "rbtW";
            this.rbtW.Size = new System.Drawing.Size(35, 16);
            this.rbtW.TabIndex = 5;
            this.rbtW.Text = "女";
            this.rbtW.UseVisualStyleBackColor = true;
            // 
            // rbtM
            // 
            this.rbtM.AutoSize = true;
            this.rbtM.Checked = true;
            this.rbtM.Location = new System.Drawing.Point(107, 133);
            this.rbtM.Name = "rbtM";
            this.rbtM.Size = new System.Drawing.Size(35, 16);
            this.rbtM.TabIndex = 4;
            this.rbtM.TabStop = true;
            this.rbtM.Text = "男";
            this.rbtM.UseVisualStyleBackColor = true;
            // 
            // txtExtendField
            // 
            this.txtExtendField.Location = new System.Drawing.Point(107, 274);
            this.txtExtendField.Multiline = true;
            this.txtExtendField.Name = "txtExtendField";
            this.txtExtendField.Size = new System.Drawing.Size(330, 87);
            this.txtExtendField.TabIndex = 10;
            // 
            // lblStudentAdd
            // 
            this.lblStudentAdd.AutoSize = true;
            this.lblStudentAdd.Font = new System.Drawing.Font("隶书", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStudentAdd.Location = new System.Drawing.Point(197, 15);
            this.lblStudentAdd.Name = "lblStudentAdd";
            this.lblStudentAdd.Size = new System.Drawing.Size(133, 29);
            this.lblStudentAdd.TabIndex = 6;
            this.lblStudentAdd.Text = "学生信息";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(107, 228);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(330, 21);
            this.txtAddress.TabIndex = 10;
            // 
            // txtStudentTel
            // 
            this.txtStudentTel.Location = new System.Drawing.Point(316, 132);
            this.txtStudentTel.Name = "txtStudentTel";
            this.txtStudentTel.Size = new System.Drawing.Size(121, 21);
            this.txtStudentTel.TabIndex = 8;
            // 
            // txtStudentName
            // 
            this.txtStudentName.Location = new System.Drawing.Point(107, 84);
            this.txtStudentName.Name = "txtStudentName";
            this.txtStudentName.Size = new System.Drawing.Size(114, 21);
            this.txtStudentName.TabIndex = 2;
            // 
            // txtStudentID
            // 
            this.txtStudentID.Location = new System.Drawing.Point(107, 38);
            this.txtStudentID.Name = "txtStudentID";
            this.txtStudentID.Size = new System.Drawing.Size(114, 21);
            this.txtStudentID.TabIndex = 0;
            // 
            // lblStudentIDCard
            // 
            this.lblStudentIDCard.AutoSize = true;
            this.lblStudentIDCard.Location = new System.Drawing.Point(251, 178);
            this.lblStudentIDCard.Name = "lblStudentIDCard";
            this.lblStudentIDCard.Size = new System.Drawing.Size(59, 12);
            this.lblStudentIDCard.TabIndex = 3;
            this.lblStudentIDCard.Text = "身份证号:";
            // 
            // lblStudyDate
            // 
            this.lblStudyDate.AutoSize = true;
            this.lblStudyDate.Location = new System.Drawing.Point(25, 178);
            this.lblStudyDate.Name = "lblStudyDate";
            this.lblStudyDate.Size = new System.Drawing.Size(59, 12);
            this.lblStudyDate.TabIndex = 3;
            this.lblStudyDate.Text = "出生日期:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboClassName);
            this.groupBox1.Controls.Add(this.cboDepartName);
            this.groupBox1.Controls.Add(this.dtpStudyDate);
            this.groupBox1.Controls.Add(this.txtStudentIDCard);
            this.groupBox1.Controls.Add(this.rbtW);
            this.groupBox1.Controls.Add(this.rbtM);
            this.groupBox1.Controls.Add(this.txtExtendField);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.txtStudentTel);
            this.groupBox1.Controls.Add(this.txtStudentName);
            this.groupBox1.Controls.Add(this.txtStudentID);
            this.groupBox1.Controls.Add(this.lblStudyDate);
            this.groupBox1.Controls.Add(this.lblStudentIDCard);
            this.groupBox1.Controls.Add(this.lblExtendField);
            this.groupBox1.Controls.Add(this.lblStudentSex);
            this.groupBox1.Controls.Add(this.lblClassName);
            this.groupBox1.Controls.Add(this.lblAddress);
            this.groupBox1.Controls.Add(this.lblStudentName);
            this.groupBox1.Controls.Add(this.LBLDepartName);
            this.groupBox1.Controls.Add(this.lblStudentTel);
            this.groupBox1.Controls.Add(this.lblStudentID);
            this.groupBox1.Location = new System.Drawing.Point(32, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(457, 388);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // lblExtendField
            // 
            this.lblExtendField.AutoSize = true;
            this.lblExtendField.Location = new System.Drawing.Point(24, 274);
            this.lblExtendField.Name = "lblExtendField";
            this.lblExtendField.Size = new System.Drawing.Size(41, 12);
            this.lblExtendField.TabIndex = 2;
            this.lblExtendField.Text = "备 注:";
            // 
            // lblStudentSex
            // 
            this.lblStudentSex.AutoSize = true;
            this.lblStudentSex.Location = new System.Drawing.Point(25, 133);
            this.lblStudentSex.Name = "lblStudentSex";
            this.lblStudentSex.Size = new System.Drawing.Size(59, 12);
            this.lblStudentSex.TabIndex = 2;
            this.lblStudentSex.Text = "学生性别:";
            // 
            // lblClassName
            // 
            this.lblClassName.AutoSize = true;
            this.lblClassName.Location = new System.Drawing.Point(251, 84);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(59, 12);
            this.lblClassName.TabIndex = 2;
            this.lblClassName.Text = "班级名称:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(25, 228);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(59, 12);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "家庭住址:";
            // 
            // lblStudentName
            // 
            this.lblStudentName.AutoSize = true;
            this.lblStudentName.Location = new System.Drawing.Point(25, 87);
            this.lblStudentName.Name = "lblStudentName";
            this.lblStudentName.Size = new System.Drawing.Size(59, 12);
            this.lblStudentName.TabIndex = 1;
            this.lblStudentName.Text = "学生姓名:";
            // 
            // LBLDepartName
            // 
            this.LBLDepartName.AutoSize = true;
            this.LBLDepartName.Location = new System.Drawing.Point(251, 38);
            this.LBLDepartName.Name = "LBLDepartName";
            this.LBLDepartName.Size = new System.Drawing.Size(59, 12);
            this.LBLDepartName.TabIndex = 1;
            this.LBLDepartName.Text = "系部名称:";
            // 
            // lblStudentTel
            // 
            this.lblStudentTel.AutoSize = true;
            this.lblStudentTel.Location = new System.Drawing.Point(251, 133);
            this.lblStudentTel.Name = "lblStudentTel";
            this.lblStudentTel.Size = new System.Drawing.Size(59, 12);
            this.lblStudentTel.TabIndex = 0;
            this.lblStudentTel.Text = "联系电话:";
            // 
            // lblStudentID
            // 
            this.lblStudentID.AutoSize = true;
            this.lblStudentID.Location = new System.Drawing.Point(25, 41);
            this.lblStudentID.Name = "lblStudentID";
            this.lblStudentID.Size = new System.Drawing.Size(59, 12);
            this.lblStudentID.TabIndex = 0;
            this.lblStudentID.Text = "学生学号:";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(99, 459);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "更 新";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 459);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmStuInfoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 497);
            this.Controls.Add(this.lblStudentAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmStuInfoUpdate";
            this.Text = "修改学生信息";
            this.Load += new System.EventHandler(this.frmStuInfoUpdate_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cboClassName;
        private System.Windows.Forms.ComboBox cboDepartName;
        private System.Windows.Forms.DateTimePicker dtpStudyDate;
        private System.Windows.Forms.TextBox txtStudentIDCard;
        private System.Windows.Forms.RadioButton rbtW;
        private System.Windows.Forms.RadioButton rbtM;
        private System.Windows.Forms.TextBox txtExtendField;
        private System.Windows.Forms.Label lblStudentAdd;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtStudentTel;
        private System.Windows.Forms.TextBox txtStudentName;
        private System.Windows.Forms.TextBox txtStudentID;
        private System.Windows.Forms.Label lblStudentIDCard;
        private System.Windows.Forms.Label lblStudyDate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblExtendField;
        private System.Windows.Forms.Label lblStudentSex;
        private System.Windows.Forms.Label lblClassName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblStudentName;
        private System.Windows.Forms.Label LBLDepartName;
        private System.Windows.Forms.Label lblStudentTel;
        private System.Windows.Forms.Label lblStudentID;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}
