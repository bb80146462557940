/*
 * Checks the database installer end to end against two throwaway server processes. The first
 * server is built from the StudentManagement script and yields the .mdf file, which is copied into
 * a DataBase folder under the test base directory. A second, empty server then receives the
 * install, and Scalar queries it to confirm the data, the login, the database user and its role.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Tests
{
    public class DBInstallTests
    {
        /// <summary>
        /// Opens a fresh connection for each query and returns the first column of the first row,
        /// as ExecuteScalar does.
        /// </summary>
        static object Scalar(int port, string database, string sql)
        {
            using (var c = new SqlConnection("server=127.0.0.1," + port + ";database=" + database + ";uid=sa;pwd=x"))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        [Fact]
        public void InstallerAttachesTheDatabaseAndAddsItsLogin()
        {
            string made = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
            var maker = SqlServerFixture.Start(14331, made, SqlServerFixture.Script("StudentManagement"));
            string dataBase = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase");
            Directory.CreateDirectory(dataBase);
            // The copy must come before Stop, because Stop deletes the made folder and the file
            // inside it.
            File.Copy(Path.Combine(made, "StudentManagement.mdf"), Path.Combine(dataBase, "StudentManagement.mdf"), true);
            SqlServerFixture.Stop(maker, made);

            string target = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
            var server = SqlServerFixture.Start(14332, target);
            try
            {
                Assert.Contains("StudentManagement installed.", ConsoleTests.Run("DBInstallExample.exe", "", "/ServerName=127.0.0.1,14332 /UserName=sa /PassWord=x"));
                Assert.Equal(5, Scalar(14332, "StudentManagement", "select count(*) from DepartmentInfo"));
                Assert.Equal("StudentManagement", Scalar(14332, "master", "select dbname from syslogins where name = 'allalio'"));
                Assert.Equal("allalio", Scalar(14332, "StudentManagement", "select login from sysusers where name = 'allalio'"));
                Assert.Equal("db_owner", Scalar(14332, "StudentManagement", "select role from sysmembers where member = 'allalio'"));
            }
            finally
            {
                // Runs even when an assertion fails, so the second server is always killed and its
                // data folder removed.
                SqlServerFixture.Stop(server, target);
            }
        }
    }
}
