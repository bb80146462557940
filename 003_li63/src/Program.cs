/*
 * Prints 'A' as its integer code, then that code added to a float converted to decimal.
 */
using System;

namespace li6_3
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            char a = 'A';
            float b = 99.9f;
            int c = a;
            Console.WriteLine(c);
            // Float has no implicit decimal conversion, so the cast is needed; 99.9 + 65 prints
            // 164.9.
            decimal d = (decimal)b + c;
            Console.WriteLine(d);
        }
    }
}
