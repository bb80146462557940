/*
 * Prints a 5-by-4 score grid row by row, then sums each column into av and divides by the five
 * rows to print each column's average to one decimal place.
 */
using System;

namespace MulArray {
    class Program {
        static void Main(string[] args) {
            double[,] a = {                                 //定义二维数组并初始化
                         {75, 78, 90,87},
                         {68, 78, 80,81},
                         {68, 65, 71,68},
                         {72, 79, 76,80.5},
                         {86, 84, 82,90}};
            // One slot per column. The slots start at zero, so the += below builds column totals.
            double[] av = new double[4];
            Console.WriteLine("输出数组");
            // The bounds 5 and 4 are fixed and must match the array's dimensions.
            for (int i = 0; i < 5; i++) {
                 for (int j = 0; j < 4; j++)
                   Console.Write("{0} ", a[i, j]);
                 Console.WriteLine();
            }
            //计算平均成绩
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 4; j++)
                    av[j] += a[i, j];                  //计算一个学目总分数
            Console.WriteLine("课程平均成绩为:");
            Console.WriteLine("C#    英语  网页  数据库");
            for (int j = 0; j < 4; j++) {
                // Total divided by row count, e.g. first column (75+68+68+72+86) = 369 / 5 = 73.8.
                av[j] = av[j] / 5;
                Console.Write("{0:F1}  ", av[j]);
            }
            // Keeps the console open until a key is pressed.
            Console.ReadKey();
      }
  }
}
