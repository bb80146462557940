/*
 * Runs SQL against SQL Server through ADO.NET, and each public method works the same way: it opens
 * a new connection from the shared connection string, runs one command, and closes the connection
 * in a finally block before it returns. Queries come back as a detached DataTable or DataSet
 * filled by SqlDataAdapter. Non-queries return an affected-row count, and single-value queries
 * return a string. The overloads that take SqlParameter arrays attach those parameters to the
 * command, while the others run the SQL text exactly as given. No state is kept between calls
 * except the static connection string.
 */
using System.Data;
using System.Data.SqlClient;

namespace StudentInfo
{
    /// <summary>
    /// 连接数据库
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// 连接数据库字符串
        /// </summary>
        private static string ConnString = "server=.;database=StudentManagement;uid=sa;pwd=<password>;";

        /// <summary>
        /// 通过SQL语句查询后返回DataTable对象
        /// </summary>
        /// <param name="paramSql">查询语句</param>
        /// <returns>返回一个DataTable对象</returns>
        public DataTable GetListReDataTable(string paramSql)
        {
            // The table is filled and then returned after the connection closes, so callers can
            // read or bind it with no connection open.
            DataTable tDataTable = new DataTable();
             //创建连接
            SqlConnection tSqlConnection = new SqlConnection(ConnString);
          
            SqlCommand tSqlCommand = new SqlCommand();
            // Open sits outside the try, so if it throws the exception passes straight to the
            // caller and there is nothing yet to close.
            tSqlConnection.Open();
            tSqlCommand.Connection = tSqlConnection;
            tSqlCommand.CommandText = paramSql;
            SqlDataAdapter tSqlDataAdapter = new SqlDataAdapter(tSqlCommand);
            // Fill runs the command against the already open connection and leaves it open, so the
            // Close below is what releases it, also when Fill throws.
            try
            {
                tSqlDataAdapter.Fill(tDataTable);
            }
            finally
            {
                tSqlConnection.Close();
            }
            return tDataTable;        
        }

        /// <summary>
        /// 通过带参数的SQL语句查询后返回DataTable对象
        /// </summary>
        /// <param name="paramSql">查询语句</param>
        /// <param name="paramParameters">查询参数</param>
        /// <returns>返回一个DataTable对象</returns>
        public DataTable GetListReDataTable(string paramSql, params SqlParameter[] paramParameters)
        {
            DataTable tDataTable = new DataTable();
            //创建连接
            SqlConnection tSqlConnection = new SqlConnection(ConnString);

            SqlCommand tSqlCommand = new SqlCommand();
            tSqlConnection.Open();
            tSqlCommand.Connection = tSqlConnection;
            tSqlCommand.CommandText = paramSql;
            // This is null only when a caller passes null explicitly; calling with no parameters
            // gives an empty array, and AddRange accepts it.
            if (paramParameters != null)
            {
                tSqlCommand.Parameters.AddRange(paramParameters);
            }
            SqlDataAdapter tSqlDataAdapter = new SqlDataAdapter(tSqlCommand);
            try
            {
                // The columns come from the result set's schema, so a query matching no rows still
                // returns a table with columns and zero rows.
                tSqlDataAdapter.Fill(tDataTable);
            }
            finally
            {
                tSqlConnection.Close();
            }
            return tDataTable;
        }

        /// <summary>
        /// 更改数据库中的数据
        /// </summary>
        /// <param name="paramStr">执行的SQL语句</param>
        /// <returns>返回一个影响的行</returns>
        public int myExecuteNonQuery(string paramStr)
        {
            int result = 0;
            //创建连接
            SqlConnection conn = new SqlConnection(ConnString);
            conn.Open();
            SqlCommand cmd = new SqlCommand(paramStr, conn);
            try
            {
                // For UPDATE, INSERT and DELETE this is the number of rows affected, and other
                // statement types report -1; if the command throws, the exception passes through
                // after the finally closes the connection.
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 执行带参数的SQL语句更改数据库中的数据
        /// </summary>
        /// <param name="paramStr">执行的SQL语句</param>
        /// <param name="paramParameters">语句参数</param>
        /// <returns>返回一个影响的行</returns>
        public int myExecuteNonQuery(string paramStr, params SqlParameter[] paramParameters)
        {
            int result = 0;
            //创建连接
            SqlConnection conn = new SqlConnection(ConnString);
            conn.Open();
            SqlCommand cmd = new SqlCommand(paramStr, conn);
            if (paramParameters != null)
            {
                cmd.Parameters.AddRange(paramParameters);
            }
            try
            {
                // Callers treat a count above zero as success; an UPDATE whose WHERE clause
                // matches no row returns 0.
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 执行一个返回单值的查询语句
        /// </summary>
        /// <param name="paramSqlQuery">SQL语句</param>
        /// <returns>查询结果的第一行第一列</returns>
        public string ExcScalar(string paramSqlQuery)
        {
            SqlConnection conn = new SqlConnection(ConnString);
            conn.Open();
            object result;
            SqlCommand cmd = new SqlCommand(paramSqlQuery, conn);
            try
            {
                // ExecuteScalar gives the first column of the first row, null when there are no
                // rows, and DBNull.Value when that value is SQL NULL.
                result = cmd.ExecuteScalar();
            }
            finally
            {
                conn.Close();
            }
            // An empty result maps to an empty string, and DBNull.ToString also returns an empty
            // string, so callers cannot tell "no row" from "NULL value".
            if (result == null)
            {
                return "";
            }
            else
            {
                return result.ToString(); 
            }
        }

        /// <summary>
        /// 根据 查询语句 返回一个DataSet:表结果集.
        /// </summary>
        /// <param name="paramSql">查询语句</param>
        /// <returns>返回一个DataSet集</returns>
        public DataSet GetList(string paramSql)
        {
            DataSet tDataSet = new DataSet();
            SqlConnection tSqlConnection = new SqlConnection(ConnString);
            SqlCommand tSqlCommand = new SqlCommand();
            tSqlConnection.Open();
            tSqlCommand.Connection = tSqlConnection;
            tSqlCommand.CommandText = paramSql;
            SqlDataAdapter tSqlDataAdapter = new SqlDataAdapter(tSqlCommand);
            try
            {
                // Filling a DataSet adds one table per result set, named Table, Table1 and so on,
                // so a batch of several SELECTs yields several tables.
                tSqlDataAdapter.Fill(tDataSet);
            }
            finally
            {
                tSqlConnection.Close();
            }
            return tDataSet;
        }
    }
}
