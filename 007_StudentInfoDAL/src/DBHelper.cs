/*
 * Gives the data layer one shared, lazily opened SqlConnection and wraps the three ways it is
 * used: reading rows through a SqlDataReader, filling a DataSet, and running a non-query that
 * returns a row count. Each operation comes in two forms: one runs SQL text as CommandType.Text,
 * and the other runs a stored-procedure name with a parameter array. All of them get the
 * connection through the Connection property. The first call anywhere opens it and later calls
 * reuse the same object, and none of the methods disposes it.
 */
namespace StudentInfoDAL
{
    using System;
    using System.Data.SqlClient;
    using System.Data;
    //数据库操作辅助类DBHelp
    public static class DBHelper
    {
        /// <summary>
        /// Static field shared by every caller. It stays null until the first read of Connection,
        /// which creates and opens it. Because it is public, code outside the property can also
        /// read or replace it.
        /// </summary>
        public static SqlConnection connection; //数据库连接对象
        /// <summary>
        /// 获得数据库连接
        /// </summary>
        public static SqlConnection Connection
        {
            // Returns the shared connection after making it usable. Null creates and opens a new
            // one, Closed reopens it, and Broken closes then reopens it. Any other state, such as
            // Open or Fetching, is returned as is.
            get
            {
                //创建SqlConnection对象时设置连接字符串。
                //"uid=...;pwd=..."表示使用SQL Server身份验证，uid是用户登录名，pwd是密码
                string connstr = "server=.;database=StudentManagement;uid=YOUR_DB_USER;pwd=YOUR_DB_PASSWORD";
                if (connection == null)
                {
                    connection = new SqlConnection(connstr);//实例化SqlConnection
                    connection.Open();//打开数据库
                }
                else
                {
                    if (connection.State == ConnectionState.Closed) //关闭状态
                    {
                        connection.Open();//打开数据库
                    }
                    else if (connection.State == ConnectionState.Broken)//中断状态
                    {
                        // Open is only allowed from the Closed state, so a Broken connection has
                        // to be closed first and these two calls must stay in this order.
                        connection.Close();//先关闭数据库
                        connection.Open();//再打开数据库
                    }
                }
                return connection;//返回数据库连接对象
            }
        }
        /// <summary>
        /// 执行简单SQL语句并返回SqlDataReader
        /// </summary>
        /// <param name="safeSql">SQL语句</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader GetReader(string safeSql)
        {
            // The reader comes back open on the shared connection. Closing it is the caller's job,
            // because an open reader keeps that connection busy for other commands.
            SqlCommand cmd = new SqlCommand(safeSql, Connection);//实例化SqlCommand
            SqlDataReader sdr = cmd.ExecuteReader();//创建SqlDateReader对象
            return sdr;
        }
        /// <summary>
        /// 执行带参数的存储过程，返回SqlDataReader
        /// </summary>
        /// <param name="storprocedurename">存储过程名称</param>
        /// <param name="parameters">执行存储过程所需要的参数数组</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader GetReader(string storprocedurename,
            SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand();//创建SqlCommand对象
            cmd.Connection = Connection;//将Connection对象付给SqlCommand对象
            cmd.CommandText = storprocedurename;//指定将要执行的存储过程
            cmd.CommandType = CommandType.StoredProcedure;//命令类型
            // Null entries in the array are skipped. A null array itself throws in the foreach
            // before anything runs.
            foreach (SqlParameter paramenter in parameters)
            {
                if (paramenter != null)
                {
                    // Input and InputOutput parameters whose Value is a C# null are given
                    // DBNull.Value so they reach the server as SQL NULL. Output and ReturnValue
                    // parameters are left alone. The caller's parameter object is changed in
                    // place.
                    if ((paramenter.Direction == ParameterDirection.InputOutput
                        || paramenter.Direction == ParameterDirection.Input)
                        && (paramenter.Value == null))
                    {
                        paramenter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(paramenter);
                }
            }
            return cmd.ExecuteReader();
        }
        /// <summary>
        /// 带"安全"参数的SQL为语句执行DataSet
        /// </summary>
        /// <param name="safeSql">安全的SQL语句</param>
        /// <returns>返回DataSet</returns>
        public static DataSet GetDataSet(string safeSql)
        {
            //创建SqlDataAdapter对象
            SqlDataAdapter sda = new SqlDataAdapter(safeSql, Connection);
            // Fill adds one DataTable per result set and leaves the already opened shared
            // connection open.
            DataSet dataset = new DataSet();//创建数据集对象DataSet
            sda.Fill(dataset);//填充数据集
            return dataset;//返回数据集对象DataSet
        }
        /// <summary>
        /// 执行带参数的存储过程，返回DataSet
        /// </summary>
        /// <param name="storprocedurename">存储过程名称</param>
        /// <param name="parameters">执行存储过程所需要的参数数组</param>
        /// <returns>返回DataSet</returns>
        public static DataSet GetDataSet(string storprocedurename,
            SqlParameter[] parameters)
        {
            //创建SqlDataAdapter对象
            SqlDataAdapter sda = new SqlDataAdapter(storprocedurename, Connection);
            // The adapter's constructor puts the name into a SelectCommand. Switching its
            // CommandType makes that text run as a procedure name instead of a query.
            sda.SelectCommand.CommandType = CommandType.StoredProcedure;//命令类型
            // The same null-skip and DBNull rule as the reader overload applies here.
            foreach (SqlParameter parameter in parameters)//加载参数
            {
                if (parameter != null)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput
                        || parameter.Direction == ParameterDirection.Input)
                        && (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    sda.SelectCommand.Parameters.Add(parameter);
                }
            }
            DataSet dataset = new DataSet();//创建数据集对象DataSet
            sda.Fill(dataset);//填充数据集
            return dataset;//返回数据集对象DataSet
        }
        /// <summary>
        /// 以简单SQL安全方式对数据库执行增、删、改操作
        /// </summary>
        /// <param name="sql">简单SQL安全语句</param>
        /// <returns>返回受影响的行数</returns>
        public static int ExecuteCommand(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            // ExecuteNonQuery returns the rows affected by INSERT, UPDATE or DELETE, and -1 for
            // other statements.
            return cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// 执行带参数的增、删、改存储过程
        /// </summary>
        /// <param name="storprocedurename">存储过程名称</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>返回受影响的行数</returns>
        public static int ExecuteCommand(string storprocedurename,
            SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(storprocedurename, Connection);//创建SqlCommand对象
            cmd.CommandType = CommandType.StoredProcedure;//命令类型
            foreach (SqlParameter parameter in parameters)//加载参数
            {
                if (parameter != null)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput
                        || parameter.Direction == ParameterDirection.Input)
                        && (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
            // For a procedure the count adds up the rows its statements affect, or is -1 when
            // counting is turned off with SET NOCOUNT ON. Output parameter values are written back
            // into the caller's array once this returns.
            return cmd.ExecuteNonQuery();//返回执行结果
        }
    }
}
