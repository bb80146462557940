/*
 * Collects one student's details from the form and inserts them as a row in the StudentInfo table.
 * On load the department list is filled from DepartmentInfo. Each department selection then
 * refills the class list with the ClassInfo rows for that department's ID. The confirm button
 * reads every control, passes the values to addStuInfo as SQL parameters, and reports success or
 * failure in a message box. Each database call opens its own connection from connString and closes
 * it before returning.
 */
using System;
using System.Data;
using System.Windows.Forms;
//引入命名空间
using System.Data.SqlClient;

namespace StudentInfo
{
    public partial class frmStuInfoAdd : Form
    {
        public string connString = "server=.;database=StudentManagement;uid=sa;pwd=YOUR_PASSWORD;";
        public frmStuInfoAdd()
        {
            InitializeComponent();
        }

        #region addStuInfo
        /// <summary>
        /// 向数据库中添加学生数据
        /// </summary>
        /// <param name="paramStudentID">学生学号</param>
        /// <param name="paramStudentName">学生姓名</param>
        /// <param name="paramStudentSex">学生性别</param>
        /// <param name="paramStudyDate">出生日期</param>
        /// <param name="paramDepartName">系部名称</param>
        /// <param name="paramClassName">班级名称</param>
        /// <param name="paramStudentIDCard">身份证号</param>
        /// <param name="paramAddress">家庭住址</param>
        /// <param name="paramStudentTel">联系电话</param>
        /// <param name="paramExtendField">备注</param>
        /// <returns></returns>
        private int addStuInfo(string paramStudentID, string paramStudentName, string paramStudentSex, string paramStudyDate, string paramDepartName, string paramClassName, string paramStudentIDCard,
                                                   string paramAddress, string paramStudentTel, string paramExtendField)
        {
            // Values go in as named parameters rather than being spliced into the SQL text, so
            // quotes in a name or address are stored as typed. Every parameter is a string, and
            // SQL Server is left to convert StudyDate and any non-text column to its type.
            string strsqlAdd = @"INSERT INTO StudentInfo (StudentID
                                                        ,StudentName
                                                        ,StudentSex
                                                        ,StudyDate
                                                        ,DepartName
                                                        ,ClassName
                                                        ,StudentIDCard
                                                        ,Address
                                                        ,StudentTel
                                                        ,ExtendField)                                          
                                values(@StudentID,@StudentName,@StudentSex,@StudyDate,@DepartName,@ClassName,
                                                   @StudentIDCard,@Address,@StudentTel,@ExtendField)";
            int result = 0;
            SqlConnection conn = new SqlConnection(connString);
            // Open runs before the try, so a failed connection throws here and there is no open
            // connection left to close.
            conn.Open();
            SqlCommand cmd = new SqlCommand(strsqlAdd, conn);
            cmd.Parameters.AddWithValue("@StudentID", paramStudentID);
            cmd.Parameters.AddWithValue("@StudentName", paramStudentName);
            cmd.Parameters.AddWithValue("@StudentSex", paramStudentSex);
            cmd.Parameters.AddWithValue("@StudyDate", paramStudyDate);
            cmd.Parameters.AddWithValue("@DepartName", paramDepartName);
            cmd.Parameters.AddWithValue("@ClassName", paramClassName);
            cmd.Parameters.AddWithValue("@StudentIDCard", paramStudentIDCard);
            cmd.Parameters.AddWithValue("@Address", paramAddress);
            cmd.Parameters.AddWithValue("@StudentTel", paramStudentTel);
            cmd.Parameters.AddWithValue("@ExtendField", paramExtendField);
            // Returns the affected row count, 1 for a single-row INSERT; database errors such as a
            // duplicate key surface as a SqlException, not as 0, and still close the connection.
            try
            {
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 添加学生信息，添加信息到数据库学生数据库表。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string paramStudentID = txtStudentID.Text.Trim();
            string paramStudentName = txtStudentName.Text.Trim();
            string paramStudentSex = String.Empty;
            // The stored sex is the radio button's caption text, so changing the Text of rbtM or
            // rbtW changes what is written. rbtM starts checked, so one of the two is always
            // chosen.
            if (rbtM.Checked == true)
            {
                paramStudentSex = rbtM.Text.Trim();
            }
            else
            {
                paramStudentSex = rbtW.Text.Trim();
            }
            // ToShortDateString uses the current culture's short date pattern, so the string SQL
            // Server receives depends on the machine's regional settings.
            string paramStudyDate = dtpStudyDate.Value.ToShortDateString();
            // Once the combo boxes are bound, Text is the DisplayMember value, so department and
            // class are stored by name, not by DepartmentID or ClassID.
            string paramDepartName = cboDepartName.Text.Trim();
            string paramClassName = cboClassName.Text.Trim();
            string paramStudentTel = txtStudentTel.Text.Trim();
            string paramStudentIDCard = txtStudentIDCard.Text.Trim();
            string paramAddress = txtAddress.Text.Trim();
            string paramExtendField = txtExtendField.Text.Trim();
            int result = 0;
            
            // Only SqlException is caught, and that includes a failed Open inside addStuInfo. Any
            // other exception still escapes the handler.
            try
            {
                result = addStuInfo(paramStudentID, paramStudentName, paramStudentSex, paramStudyDate, paramDepartName, paramClassName, paramStudentIDCard,
                    paramAddress, paramStudentTel, paramExtendField);
            }
            catch (SqlException)
            {
                result = 0;
            }
            // ExecuteNonQuery returns the rows inserted, so 1 means the record was saved; 0, or a
            // database error such as a student number that already exists, means nothing was written.
            if (result > 0)
                MessageBox.Show("添加成功！");
            else
                MessageBox.Show("添加不成功");
      
        }

        /// <summary>
        /// DataSource is assigned before DisplayMember and ValueMember. The class-loading handler
        /// reads DepartmentID straight from the DataRowView, so it works even if it runs during
        /// that assignment.
        /// </summary>
        private void frmAddStuInfo_Load(object sender, EventArgs e)
        {
            //填充控件组合框cboDepartName
            SqlConnection conn = new SqlConnection(connString);
            conn.Open();
            string strsqlSelDepart = "select DepartmentID, DepartmentName from DepartmentInfo";
            SqlDataAdapter dapDepartName = new SqlDataAdapter(strsqlSelDepart, conn);
            System.Data.DataSet dstDepartName = new DataSet();
            dapDepartName.Fill(dstDepartName, "Department");
            conn.Close();
            cboDepartName.DataSource = dstDepartName.Tables["Department"];
            cboDepartName.DisplayMember = "DepartmentName";
            cboDepartName.ValueMember = "DepartmentID";
        }

        private void cboDepartName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example when the department table
            // is empty, and then there is no row to read an ID from.
            if (cboDepartName.SelectedIndex > -1)
            {
                // The cast holds because the combo box is bound to a DataTable, whose items are
                // DataRowView objects.
                DataRowView row = (DataRowView)cboDepartName.SelectedItem;
                string paramDepartID = row.Row["DepartmentID"].ToString();
                SqlConnection conn = new SqlConnection(connString);
                conn.Open();
                string strsqlSelClass = "select ClassID, ClassName from ClassInfo where DepartmentID=@DepartmentID";
                SqlDataAdapter dapClassName = new SqlDataAdapter(strsqlSelClass, conn);
                dapClassName.SelectCommand.Parameters.AddWithValue("@DepartmentID", paramDepartID);
                System.Data.DataSet dstClassName = new DataSet();
                dapClassName.Fill(dstClassName, "dtClass");
                conn.Close();
                // Rebinding replaces the whole class list, so choosing another department drops
                // the previous department's classes and any earlier class selection.
                cboClassName.DataSource = dstClassName.Tables["dtClass"];
                cboClassName.DisplayMember = "ClassName";
                cboClassName.ValueMember = "ClassID";
                
            }
        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel, which closes the form when it is shown as a
        /// dialog. Close makes it close when the form is shown modelessly as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        

    }
}
