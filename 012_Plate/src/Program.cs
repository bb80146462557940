/*
 * Fills ten random numbers, prints them, sorts them ascending in place by selection sort, then
 * prints them again.
 */
using System;

namespace Plate
{
    class Program
    {
        static void Main(string[] args)
        {
            int[] num = new int[10];
            int x, y, z, k, m;
            Random rdom = new Random();

            //产生10个随机数
            for (x = 0; x < 10; x += 1)
            {
                // The upper bound of Next is exclusive, so values run from 10 to 98.
                num[x] = rdom.Next(10, 99);
            }

            //输出新生成的数组
            Console.WriteLine("产生随机数：");
            for (x = 0; x < 10; x += 1)
            {
                Console.Write("{0} ", num[x]);
            }
            Console.WriteLine();

            //排序
            for (x = 0; x < 9; x += 1)
            {
                // Each pass finds the smallest of num[x..9] and moves it into slot x; after nine
                // passes, slot 9 already holds the largest.
                y = num[x];
                k = x;
                for (z = x + 1; z < 10; z += 1)
                {
                    if (y > num[z])
                    {
                        y = num[z];
                        k = z;
                    }
                }
                // Swaps only when a smaller value lies later: for [5,3], k becomes 1 and the swap
                // gives [3,5].
                if (k != x)
                {
                    m = num[k];
                    num[k] = num[x];
                    num[x] = m;
                }
            }

            //输出排序后的数组
            Console.WriteLine("排序后的数字：");
            for (x = 0; x < 10; x += 1)
            {
                Console.Write("{0} ", num[x]);
            }
            Console.WriteLine();

            // Waits for a key so the console stays open.
            Console.ReadKey();
        }
    }
}
