/*
 * Reads and changes student records in the StudentInfo table. Listing and the two keyword searches
 * return a DataTable whose columns are renamed to Chinese headings. Add, update and delete pass
 * their values to stored procedures through DBHelper and return the affected-row count as a
 * string. Every method goes through DBHelper's shared connection, and the class keeps no state of
 * its own.
 */
namespace StudentInfoDAL
{
    using System.Data.SqlClient;
    using System.Data;
    /// <summary>
    /// Has no fields, so an instance only serves to call these methods.
    /// </summary>
    public class StuInfoDB
    {
        /// <summary>
        /// 获得学生信息表中所有记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetStuInfo()
        {
            // Each column gets an alias, so callers bind to the aliased names, for example 学号
            // rather than StudentID. The order by ID desc puts the highest ID first.
            string strSQL = @"SELECT ID as 序号,
                                     StudentID as 学号,
                                     StudentName as 姓名,
                                     StudentSex as 性别,
                                     StudyDate as 出生日期,
                                     DepartName as 系部,
                                     ClassName as 班级,
                                     StudentIDCard as 身份证号,
                                     Address as 地址,
                                     StudentTel as 电话,
                                     ExtendField as 备注
                                     FROM [StudentInfo] order by ID desc";
            DataSet ds = DBHelper.GetDataSet(strSQL);
            // A single SELECT yields one result set, so Tables[0] is the whole list. With no rows
            // it is still present, with its columns and zero rows.
            return ds.Tables[0];
        }
        /// <summary>
        /// 增加一条学生信息记录
        /// </summary>
        /// <param name="stuid"></param>
        /// <param name="stuname"></param>
        /// <param name="stusex"></param>
        /// <param name="studay"></param>
        /// <param name="studepart"></param>
        /// <param name="stuclass"></param>
        /// <param name="stuidcard"></param>
        /// <param name="stuaddr"></param>
        /// <param name="stutel"></param>
        /// <param name="stuextfield"></param>
        /// <returns></returns>
        public string AddStuInfo(string stuid ,
                                 string stuname , 
                                 string stusex , 
                                 string studay , 
                                 string studepart , 
                                 string stuclass , 
                                 string stuidcard , 
                                 string stuaddr , 
                                 string stutel ,
                                 string stuextfield)
        {
            // The code below fills this array by index, so its order matters: index 0 is @ID, 1 is
            // @StudentID, and so on up to 10 for @ExtendField. Reordering entries here without
            // changing the assignments sends values to the wrong parameters.
            SqlParameter[] parameters ={
                    new SqlParameter("@ID", SqlDbType.Int,4),
				    new SqlParameter("@StudentID", SqlDbType.NVarChar,50),          
				    new SqlParameter("@StudentName", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudentSex", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudyDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@DepartName", SqlDbType.NVarChar,50),
                    new SqlParameter("@ClassName", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudentIDCard", SqlDbType.NVarChar,50),
                    new SqlParameter("@Address", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudentTel", SqlDbType.NVarChar,50),
                    new SqlParameter("@ExtendField", SqlDbType.NVarChar,50)};
		    // @ID is an output parameter, so DBHelper's null-to-DBNull rule skips it. Whatever the
		    // procedure writes to it lands in parameters[0].Value after the call, while this
		    // method returns only the row count.
		    parameters[0].Direction=ParameterDirection.Output;
		    // A null argument is turned into DBNull.Value inside DBHelper, so a missing field
		    // reaches the procedure as SQL NULL.
		    parameters[1].Value=stuid;
		    parameters[2].Value=stuname;
		    parameters[3].Value=stusex;
		    // studay goes in as plain text for @StudyDate, the column the queries show as 出生日期. No
		    // date parsing happens on this side.
		    parameters[4].Value=studay;
		    parameters[5].Value=studepart;
		    parameters[6].Value=stuclass;
		    parameters[7].Value=stuidcard;
		    parameters[8].Value=stuaddr;
		    parameters[9].Value=stutel;
		    parameters[10].Value=stuextfield;
            // The count from ExecuteNonQuery comes back as text. For example, it is "1" when the
            // procedure inserts one row with counting on, or "-1" when counts are suppressed.
            return DBHelper.ExecuteCommand("StudentInfoADD",parameters).ToString();
        }
        /// <summary>
        /// 更新一条学生信息记录
        /// </summary>
        /// <param name="id"></param>
        /// <param name="stuid"></param>
        /// <param name="stuname"></param>
        /// <param name="stusex"></param>
        /// <param name="studay"></param>
        /// <param name="studepart"></param>
        /// <param name="stuclass"></param>
        /// <param name="stuidcard"></param>
        /// <param name="stuaddr"></param>
        /// <param name="stutel"></param>
        /// <param name="stuextfield"></param>
        /// <returns></returns>
        public string UpdateStuInfo(int id,
                                    string stuid,
                                    string stuname,
                                    string stusex,
                                    string studay,
                                    string studepart,
                                    string stuclass,
                                    string stuidcard,
                                    string stuaddr,
                                    string stutel,
                                    string stuextfield)
        {
            SqlParameter[] parameters ={
                    new SqlParameter("@ID", SqlDbType.Int,4),
				    new SqlParameter("@StudentID", SqlDbType.NVarChar,50),          
				    new SqlParameter("@StudentName", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudentSex", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudyDate", SqlDbType.NVarChar,50),
                    new SqlParameter("@DepartName", SqlDbType.NVarChar,50),
                    new SqlParameter("@ClassName", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudentIDCard", SqlDbType.NVarChar,50),
                    new SqlParameter("@Address", SqlDbType.NVarChar,50),
                    new SqlParameter("@StudentTel", SqlDbType.NVarChar,50),
                    new SqlParameter("@ExtendField", SqlDbType.NVarChar,50)};
		    // Unlike the add method, @ID here is an input that carries the key of the row to
		    // change. The array layout is otherwise identical and must keep matching these index
		    // assignments.
		    parameters[0].Value=id;
		    parameters[1].Value=stuid;
		    parameters[2].Value=stuname;
		    parameters[3].Value=stusex;
		    parameters[4].Value=studay;
		    parameters[5].Value=studepart;
		    parameters[6].Value=stuclass;
		    parameters[7].Value=stuidcard;
		    parameters[8].Value=stuaddr;
		    parameters[9].Value=stutel;
		    parameters[10].Value=stuextfield;
            // Returns the affected-row count as text, the same way as the add method.
            return DBHelper.ExecuteCommand("StudentInfoUpdate", parameters).ToString();
        }
        /// <summary>
        /// 删除一条学生信息记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DeleteStuInfo(string id)
        {
            SqlParameter[] parameters ={
                                       new SqlParameter("@ID", SqlDbType.Int,4)};
		    // The text is converted before any database call. "12" becomes 12, while "12a" throws
		    // FormatException, null throws ArgumentNullException, and "99999999999" throws
		    // OverflowException.
		    parameters[0].Value=int.Parse(id);
            return DBHelper.ExecuteCommand("StudentInfoDelete", parameters).ToString();
        }
        /// <summary>
        /// 按学号模糊查询学生信息
        /// </summary>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public DataTable GetStuInfoByStuId(string keywords)
        {
            // Uses the same aliases as the full listing, but there is no ORDER BY, so row order is
            // whatever the server returns.
            string strSQL = @"SELECT ID as 序号,
                                     StudentID as 学号,
                                     StudentName as 姓名,
                                     StudentSex as 性别,
                                     StudyDate as 出生日期,
                                     DepartName as 系部,
                                     ClassName as 班级,
                                     StudentIDCard as 身份证号,
                                     Address as 地址,
                                     StudentTel as 电话,
                                     ExtendField as 备注
                                     FROM [StudentInfo] where StudentID Like @keywords";
            // GetDataSet's text overload cannot carry parameters, so the adapter is built here on
            // the shared connection to attach @keywords.
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, DBHelper.Connection);
            // Wrapping the keyword in % gives a contains match: "2023" becomes "%2023%" and
            // matches any StudentID holding that text. An empty or null keyword becomes "%%" and
            // matches every non-null StudentID. A % or _ typed in the keyword keeps its LIKE
            // wildcard meaning.
            sda.SelectCommand.Parameters.AddWithValue("@keywords", "%" + keywords + "%");
            DataSet ds = new DataSet();
            sda.Fill(ds);
            // When nothing matches, the result is an empty table with the aliased columns, not
            // null.
            return ds.Tables[0];
        }
        /// <summary>
        /// 按姓名模糊查询学生信息
        /// </summary>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public DataTable GetStuInfoByStuName(string keywords)
        {
            // Same column list as the student-number search; only the LIKE target changes to
            // StudentName.
            string strSQL = @"SELECT ID as 序号,
                                     StudentID as 学号,
                                     StudentName as 姓名,
                                     StudentSex as 性别,
                                     StudyDate as 出生日期,
                                     DepartName as 系部,
                                     ClassName as 班级,
                                     StudentIDCard as 身份证号,
                                     Address as 地址,
                                     StudentTel as 电话,
                                     ExtendField as 备注
                                     FROM [StudentInfo] where StudentName Like @keywords";
            SqlDataAdapter sda = new SqlDataAdapter(strSQL, DBHelper.Connection);
            // AddWithValue infers NVarChar from a string, so names in Chinese characters are
            // compared as Unicode. The % wrapping works the same way as in the student-number
            // search.
            sda.SelectCommand.Parameters.AddWithValue("@keywords", "%" + keywords + "%");
            DataSet ds = new DataSet();
            sda.Fill(ds);
            // Returns the first table, which is empty when no name contains the keyword.
            return ds.Tables[0];
        }
    }
}
