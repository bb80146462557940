/*
 * Edits one student record. The constructor that takes the fields stores the record's current
 * values, the Load handler copies them into the controls and binds the department list, and every
 * department selection reloads that department's classes. The department and class boxes are
 * preselected by matching their displayed text against the stored names. Confirm reads the
 * controls back, writes them with one parameterized UPDATE keyed on the student number, and closes
 * the form only when at least one row changed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace StudentInfo
{
    /// <summary>
    /// 修改学生信息
    /// </summary>
    public partial class frmStuInfoUpdate : Form
    {
        /// <summary>
        /// These are the record's values as strings. Load reads them, and
        /// cboDepartName_SelectedIndexChanged keeps reading ClassName after Load, so they must stay
        /// set for the life of the form.
        /// </summary>
        private string ID = string.Empty;
        private string StudentID = string.Empty;
        private string StudentName = string.Empty;
        private string StudentSex = string.Empty;
        private string StudyDate = string.Empty;
        private string DepartName = string.Empty;
        private string ClassName = string.Empty;
        private string StudentIDCard = string.Empty;
        private string Address = string.Empty;
        private string StudentTel = string.Empty;
        private string ExtendField = string.Empty;

        /// <summary>
        /// This constructor leaves every stored field empty, and Load then fails, because
        /// Convert.ToDateTime throws on an empty StudyDate.
        /// </summary>
        public frmStuInfoUpdate()
        {
            InitializeComponent();
        }

        public frmStuInfoUpdate(string paramID,string paramStudentID, string paramStudentName, string paramStudentSex, string paramStudyDate, string paramDepartName, string paramClassName, string paramStudentIDCard, string paramAddress, string paramStudentTel,string paramExtendField)
        {
            // The controls exist before the fields are assigned, and Load fires only when the form
            // is shown, so Load sees these values.
            InitializeComponent();
            ID = paramID;
            StudentID = paramStudentID;
            StudentName = paramStudentName;
            StudentSex = paramStudentSex;
            StudyDate = paramStudyDate;
            DepartName = paramDepartName;
            ClassName = paramClassName;
            StudentIDCard = paramStudentIDCard;
            Address = paramAddress; 
            StudentTel = paramStudentTel;
            ExtendField = paramExtendField;
        }

        private void frmStuInfoUpdate_Load(object sender, EventArgs e)
        {
            txtStudentID.Text = StudentID;
            txtStudentName.Text = StudentName;
            // The student number is disabled because the UPDATE uses this one value both to set
            // StudentID and to find the row; a changed number would match no row.
            txtStudentID.Enabled = false;
            txtStudentIDCard.Text = StudentIDCard;
            txtAddress.Text = Address;
            txtStudentTel.Text = StudentTel;
            txtExtendField.Text = ExtendField;
            
            // Any value other than exactly "男" selects the female button, empty included.
            if (StudentSex == "男")
            {
                rbtM.Checked = true;
            }
            else
            {
                rbtW.Checked = true;
            }

            // The date is parsed with the current culture, and a string that is not a date throws
            // FormatException.
            dtpStudyDate.Value = Convert.ToDateTime(StudyDate);

            //系部名称
            string ltSql = "select DepartmentID, DepartmentName from DepartmentInfo";
            DataBase dataDb = new DataBase();
            DataTable tDataTable = dataDb.GetListReDataTable(ltSql);
            cboDepartName.DataSource = tDataTable;
            cboDepartName.DisplayMember = "DepartmentName";
            cboDepartName.ValueMember = "DepartmentID";

            // Each step sets SelectedIndex, which raises SelectedIndexChanged and reloads the
            // classes. Example: with departments A, B, C and DepartName "B", i=0 selects A with no
            // match, then i=1 selects B and breaks. With no match the last department stays
            // selected, and an empty list skips the loop.
            for (int i = 0; i < cboDepartName.Items.Count; i++)
            {
                cboDepartName.SelectedIndex = i;
                string ltStr = cboDepartName.Text.Trim();
                if (DepartName.Equals(ltStr))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// This runs on each selection change, including every step of Load's search loop, so each
        /// department visited costs one class query.
        /// </summary>
        private void cboDepartName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //系部名称
            if (cboDepartName.SelectedIndex > -1)
            {
                // The cast holds because the combo box is bound to a DataTable, whose items are
                // DataRowView objects.
                DataRowView tDataRowView = (DataRowView)cboDepartName.SelectedItem;
                string ltDepartID = tDataRowView.Row["DepartmentID"].ToString().Trim();
                string ltSql = "select ClassID, ClassName from ClassInfo where DepartmentID=@DepartmentID";
                DataBase dataDb = new DataBase();
                DataTable tDataTable = dataDb.GetListReDataTable(ltSql, new SqlParameter("@DepartmentID", ltDepartID));
                cboClassName.DataSource = tDataTable;
                cboClassName.DisplayMember = "ClassName";
                cboClassName.ValueMember = "ClassID";
                // Matching works as for departments: if no class matches, the last class stays
                // selected, and a department without classes leaves the box empty.
                for (int i = 0; i < cboClassName.Items.Count; i++)
                {
                    cboClassName.SelectedIndex = i;
                    string ltStr = cboClassName.Text.Trim();
                    if (ClassName.Equals(ltStr))
                    {
                        break;
                    }
                }  
             }
        }

       //update
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string ltStudentID = txtStudentID.Text.Trim();
            string ltStudentName = txtStudentName.Text.Trim();
            string ltStudentSex = string.Empty;
            if (rbtM.Checked)
            {
                // The stored sex is the button's text, the same strings Load compares against.
                ltStudentSex = rbtM.Text.Trim();
            }
            else
            {
                ltStudentSex = rbtW.Text.Trim();
            }
            // The date is formatted in the current culture's short date pattern, without the time,
            // and sent as a string parameter.
            string ltStudyDate = dtpStudyDate.Value.ToShortDateString();
            // Department and class are saved by their displayed names, not by their IDs.
            string ltDepartName = cboDepartName.Text.Trim();
            string ltClassName = cboClassName.Text.Trim();
            string ltStudentTel = txtStudentTel.Text.Trim();
            string ltStudentIDCard = txtStudentIDCard.Text.Trim();
            string ltAddress = txtAddress.Text.Trim();
            string ltExtendField = txtExtendField.Text.Trim();

            int result = 0;
            result = updateStuInfo(ltStudentID, ltStudentName, ltStudentSex,ltStudyDate, ltDepartName,ltClassName, ltStudentIDCard, ltAddress, ltStudentTel, ltExtendField);
            // A result of zero means no row had that student number, and the form stays open.
            if (result > 0)
            {
                MessageBox.Show("更新成功！");
                Close();
            }
            else
                MessageBox.Show("更新不成功");
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="paramStudentID">学生ID</param>
        /// <param name="paramStudentName">学生姓名</param>
        /// <param name="paramStudentSex">学生性别</param>
        /// <param name="paramStudyDate">出生日期</param>
        /// <param name="paramDepartName">系部名称</param>
        /// <param name="paramClassName">班级名称</param>
        /// <param name="paramStudentIDCard">身份证号</param>
        /// <param name="paramAddress">家庭地址</param>
        /// <param name="paramStudentTel">联系电话</param>
        /// <param name="paramExtendField">备注</param>
        /// <returns></returns>
        private int updateStuInfo(string paramStudentID, string paramStudentName, string paramStudentSex, string paramStudyDate, string paramDepartName, string paramClassName, string paramStudentIDCard, string paramAddress, string paramStudentTel,string paramExtendField)
        {
            // @StudentID appears in both SET and WHERE, so the student number itself is never
            // changed by this statement.
            string ltSql = "UPDATE StudentInfo SET StudentID=@StudentID , StudentName=@StudentName , StudentSex=@StudentSex , StudyDate=@StudyDate , DepartName=@DepartName , ClassName=@ClassName , StudentIDCard=@StudentIDCard , Address=@Address,StudentTel=@StudentTel,ExtendField=@ExtendField  where StudentID=@StudentID";
            int result = 0;
            DataBase db = new DataBase();
            result = db.myExecuteNonQuery(ltSql,
                new SqlParameter("@StudentID", paramStudentID),
                new SqlParameter("@StudentName", paramStudentName),
                new SqlParameter("@StudentSex", paramStudentSex),
                new SqlParameter("@StudyDate", paramStudyDate),
                new SqlParameter("@DepartName", paramDepartName),
                new SqlParameter("@ClassName", paramClassName),
                new SqlParameter("@StudentIDCard", paramStudentIDCard),
                new SqlParameter("@Address", paramAddress),
                new SqlParameter("@StudentTel", paramStudentTel),
                new SqlParameter("@ExtendField", paramExtendField));
            return result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, and any edits in the controls are discarded.
            Close();
        }
    }
}
