/*
 * Starts and stops the database server processes the tests query. The fixture constructor launches
 * one on port 1433 with both SQL scripts in a fresh temp data folder, and Dispose kills it and
 * deletes that folder. The static Start and Stop let DBInstallTests run extra servers on other
 * ports. DatabaseCollection ties the fixture to the "database" collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the built SQL Server stand-in with a fresh data folder and both scripts, and stops it at the end.</summary>
    public sealed class SqlServerFixture : IDisposable
    {
        public static readonly string Root = FindRoot();
        readonly Process process;
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));

        public SqlServerFixture()
        {
            process = Start(1433, DataDir, Script("StudentManagement"), Script("GoodsManager"));
        }

        public static string Script(string name) => Path.Combine(Root, "db", name + ".sql");

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Enterprise.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>Starts a stand-in on the port and waits until it answers.</summary>
        public static Process Start(int port, string dataDir, params string[] scripts)
        {
            // The configuration name is the parent of the binaries folder, so .../bin/Release/x/
            // gives Release. This picks the server built with the same configuration.
            string configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
            string dll = Path.Combine(Root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll");
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port + " --data \"" + dataDir + "\"" + string.Concat(scripts.Select(script => " \"" + script + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var p = Process.Start(psi);
            // Polls up to 300 times, 100 ms apart, for about 30 seconds. A TCP connect that
            // succeeds means the server is listening, and the process is returned.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return p;
                }
                catch (SocketException)
                {
                    // If the process has already exited, the test fails at once with its stderr
                    // instead of waiting out the loop.
                    Assert.False(p.HasExited, "the SQL Server stand-in stopped: " + (p.HasExited ? p.StandardError.ReadToEnd() : ""));
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("the SQL Server stand-in did not answer on port " + port);
        }

        public void Dispose()
        {
            Stop(process, DataDir);
        }

        public static void Stop(Process p, string dataDir)
        {
            // Kills the process and waits for it to exit, so it no longer holds the data files
            // when the folder is deleted recursively.
            p.Kill();
            p.WaitForExit();
            Directory.Delete(dataDir, true);
        }
    }

    /// <summary>
    /// xUnit creates one SqlServerFixture for all classes marked with this collection and disposes
    /// it after the last of them.
    /// </summary>
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<SqlServerFixture> { }
}
