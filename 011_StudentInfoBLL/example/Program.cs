using System;
using System.Data;
using StudentInfoBLL;

namespace StudentInfoBLLExample
{
    /// <summary>
    /// Adds a student through StuInfoManager, then lists and searches; needs the SQL Server
    /// stand-in (or a SQL Server) with the StudentManagement database.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            var manager = new StuInfoManager();
            manager.StuADD("E0001", "张三", "男", "2002-09-01", "计算机系", "计应091", "110101200209010011", "北京", "13800000000", "");
            Print("全部学生：", manager.GetStuInfoList());
            Print("按姓名查询“张”：", manager.GetStuInfo("按姓名查询", "张"));
            Print("按学号查询“E00”：", manager.GetStuInfo("按学号查询", "E00"));
        }

        static void Print(string title, DataTable table)
        {
            Console.WriteLine(title);
            foreach (DataRow row in table.Rows)
                Console.WriteLine("  {0} {1} {2} {3} {4}", row["学号"], row["姓名"], row["性别"], row["系部"], row["班级"]);
        }
    }
}
