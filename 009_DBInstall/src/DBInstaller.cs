/*
 * Attaches a SQL Server database when run by the install framework. Install reads the server name,
 * user name and password from the install context and sets the data folder to DataBase beside this
 * assembly. It then attaches the StudentManagement data and log files from that folder, creates a
 * login, maps it to a database user and adds that user to db_owner. ExecuteSql runs each statement
 * on its own connection, in this order, because the later statements need the attached database.
 */
using System;
using System.Configuration.Install;
using System.Data.SqlClient;


namespace DBInstall
{
    [System.ComponentModel.RunInstaller(true)]
    public class DBInstaller : System.Configuration.Install.Installer
    {
        private string servername;
        private string username;
        private string password;
        private string dbpath;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        public DBInstaller()
        {
            // 该调用是设计器安装程序类所必需的。
            InitializeComponent();
        }

        /// <summary>
        /// 创建sql语句
        /// </summary>
        private string CreateSqlStr()
        {
            string sqlStr = "";
            string database = System.IO.Path.Combine(dbpath,"StudentManagement.mdf");
            string dblog = System.IO.Path.Combine(dbpath, "StudentManagement_log.ldf");
            // Single quotes in the paths are doubled so they stay inside the N'...' literals, e.g.
            // C:\O'Neil\DataBase becomes C:\O''Neil\DataBase.
            sqlStr = "exec sp_attach_db N'StudentManagement'," + @"N'" + database.Replace("'", "''") + @"'," + @"N'" + dblog.Replace("'", "''") + @"'";
            return sqlStr;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="DatabaseName">数据库名</param>
        /// <param name="SqlStr">要执行sql语句</param>
        private void ExecuteSql(string DatabaseName,string SqlStr)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // Parameters that were not supplied become empty strings, so the builder always
            // receives a string.
            builder.DataSource = servername ?? "";
            builder.UserID = username ?? "";
            builder.Password = password ?? "";
            string strConn = builder.ConnectionString;
            SqlConnection dbconnection = new SqlConnection(strConn);
            SqlCommand dbcommand = new SqlCommand(SqlStr,dbconnection);
            
            // The connection is opened before the try, so a failed open leaves nothing to close;
            // once open, the finally block closes it even when ChangeDatabase or the command
            // throws.
            dbcommand.Connection.Open();
            try
            {
                // Switching database after connecting lets the same connection string serve both
                // master and StudentManagement.
                dbcommand.Connection.ChangeDatabase(DatabaseName);
            
                dbcommand.ExecuteNonQuery();
            }
            finally
            {
                dbcommand.Connection.Close();
            }
        }

        /// <summary>
        /// 添加数据库
        /// </summary>
        //可将数据库附到本地SQLServer
        private void AddPetShopDataBase()
        {
            string sqlStr2 = "exec sp_addlogin 'allalio','PASSWORD_PLACEHOLDER','StudentManagement'";
            string sqlStr3 = "exec sp_grantdbaccess 'allalio','allalio'";
            string sqlStr4 = "exec sp_addrolemember 'db_owner','allalio'";


            //创建数据库
            ExecuteSql("master", CreateSqlStr());
            //添加用户
            ExecuteSql("master", sqlStr2);
           
            // These statements run inside StudentManagement, so they fail unless the attach above
            // succeeded; sp_grantdbaccess creates the user that sp_addrolemember then adds to
            // db_owner.
            ExecuteSql("StudentManagement", sqlStr3);
            ExecuteSql("StudentManagement", sqlStr4);

        }

        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);

            // Each key matches a parameter passed to the installer, such as /ServerName=value.
            servername = Context.Parameters["ServerName"];
            username   = Context.Parameters["UserName"];
            password   = Context.Parameters["PassWord"];
            dbpath      = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),"DataBase");
            
            AddPetShopDataBase();
        }

        /// 
        /// 清理所有正在使用的资源。
        /// 
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on an explicit Dispose call, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码
        /// 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion  



    }
}
