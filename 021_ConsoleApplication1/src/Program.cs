/*
 * Reads up to three integers and prints each factorial, stopping early once one exceeds 100.
 */
using System;

namespace ConsoleApplication1
{
    class Program
    {
       
        static void Main(string[] args)
        {
            int x, s = 1;
            for (int a = 1; a <= 3; a++)  //遍历从1~3
            {
                Console.WriteLine("请输入一个正整数：");
                x = int.Parse(Console.ReadLine());  //每次遍历，赋值为x 
                s = 1;
                for (int i = 1; i <= x; i++)
                {
                    s = s * i;
                    // Input 4 prints 24; input 5 reaches 120 and ends everything.
                    if (s > 100)
                        break;
                }
                if (s > 100)
                    break;
                Console.WriteLine(s);
            }
            // Also printed after three rounds without exceeding 100.
            Console.WriteLine("s值大于100结束");
        }
    }
}
