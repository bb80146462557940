using System;
using System.Collections;
using System.Configuration.Install;
using DBInstall;

namespace DBInstallExample
{
    /// <summary>
    /// The install tool's part: gives a DBInstaller a new InstallContext whose Parameters come
    /// from the /Key=value arguments (ServerName, UserName, PassWord), and calls Install.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            var installer = new DBInstaller();
            installer.Context = new InstallContext();
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                if (arg.StartsWith("/") && equals > 1)
                    installer.Context.Parameters[arg.Substring(1, equals - 1)] = arg.Substring(equals + 1);
            }
            installer.Install(new Hashtable());
            Console.WriteLine("StudentManagement installed.");
        }
    }
}
