/*
 * Central ADO.NET access for the data layer. All the data classes send their queries and commands
 * through the one shared SqlConnection exposed by Connection, which is opened on first use and
 * reopened when closed or broken. The overloads come in pairs: one takes raw SQL text, the other a
 * stored procedure name plus parameters. The procedure overloads replace null input values with
 * DBNull before adding them. Readers are returned with the connection still open, and the
 * connection string does not enable multiple active result sets, so an unclosed reader makes later
 * commands on the shared connection fail.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GoodsManageDAL
{
    public static class DBHelper
    {
        /// <summary>
        /// A single connection is shared by every caller and every thread. It is public, so outside
        /// code can close or replace it; the getter reopens it on the next access.
        /// </summary>
        public static SqlConnection connection = null;
        public static SqlConnection Connection//返回数据连接
        {
            // Every access checks the state: null creates and opens a connection, Closed opens it
            // again, and Broken closes it and then opens it. Open and any other state are returned
            // as they are.
            get
            {
                //得到连接设置
                string str = "server=.;database=GoodsManager;uid=sa;pwd=YOUR_PASSWORD";
                //建立数据库连接
                if (connection == null)
                {
                    connection = new SqlConnection(str);
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Broken)
                {
                    // A broken connection must be closed before Open can be called on it again.
                    connection.Close();
                    connection.Open();
                }
                //返回数据库连接
                return connection;
            }
        }

     
        //返回sql语句的SqlDataReader
        public static SqlDataReader GetReader(string safeSql)
        {
            SqlCommand cmd = new SqlCommand(safeSql, Connection);
            //执行语句 返回SqlDataReader
            SqlDataReader dr = cmd.ExecuteReader();
            // The reader is not closed here. It holds the shared connection until the caller
            // closes it.
            return dr;
        }

        //返回一个SqlDataReader对象
        public static SqlDataReader GetReader(string storprocedurename, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand();

            cmd.Connection = Connection;
            cmd.CommandText = storprocedurename;
            cmd.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    // A parameter whose Value is null is not sent at all, so the procedure would
                    // report it as missing; DBNull sends an explicit SQL NULL instead. Output
                    // parameters are skipped because their value comes back from the server.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }

            SqlDataReader dr = cmd.ExecuteReader();

            return dr;
        }

        //返回DataSet对象
        public static DataSet GetDataSet(string safeSql)
        {
            SqlDataAdapter sda = new SqlDataAdapter(safeSql, Connection);
            DataSet ds = new DataSet();
            // Fill leaves an already open connection open, and the Connection getter has just
            // opened it. Each result set becomes one table, in order, so Tables[0] is the first.
            sda.Fill(ds);
            return ds;
        }

        //返回DataSet对象
        public static DataSet GetDataSet(string storprocedurename, params SqlParameter[] parameters)
        {   
            SqlDataAdapter sda = new SqlDataAdapter(storprocedurename, Connection);
            // The adapter constructor creates a Text command; switching it to StoredProcedure
            // makes the name run as a procedure call.
            sda.SelectCommand.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    sda.SelectCommand.Parameters.Add(parameter);
                }
            }
            DataSet ds = new DataSet();
            sda.Fill(ds);

            return ds;
        }

        //执行增删改的sql语句
        //返回int
        public static int ExecuteCommand(string sql)
        {
            //创建SQLCommand
            SqlCommand cmd = new SqlCommand(sql, Connection);
           
            //执行命令
            int rows = cmd.ExecuteNonQuery();
            return rows;         
        }

        //调用存贮过程执行增删改的sql语句
        //返回存贮过程执行后的int
        public static int ExecuteCommand(string storprocedurename, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(storprocedurename, Connection);
            cmd.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }

            // Any output parameters in the passed array are filled once this returns, and
            // CompanyAdd and UserAdd read their new ids from them.
            return cmd.ExecuteNonQuery();
        }
        //查询一个值的方法
        public static object GetObjectBysql(string sql)
        {
            //创建SQLCommand
            SqlCommand cmd = new SqlCommand(sql, Connection);

            //执行命令
            object objReturn = cmd.ExecuteScalar();
            // ExecuteScalar returns the first column of the first row. It returns null when no row
            // comes back, and DBNull when that cell is SQL NULL.
            return objReturn;
        }
    }
}
