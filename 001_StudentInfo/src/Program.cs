/*
 * Starts the Windows Forms app and picks its first form from the command-line arguments;
 * Application.Run returns only when that form closes.
 */
using System;
using System.Windows.Forms;

namespace StudentInfo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // frmStuInfoUpdate needs exactly 12 arguments, its name plus eleven values; any other
            // count falls through to frmStuInfoAdd.
            if (args.Length > 0 && args[0] == "frmClassStu")
                Application.Run(new frmClassStu());
            else if (args.Length == 12 && args[0] == "frmStuInfoUpdate")
                Application.Run(new frmStuInfoUpdate(args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9], args[10], args[11]));
            else
                Application.Run(new frmStuInfoAdd());
        }
    }
}
