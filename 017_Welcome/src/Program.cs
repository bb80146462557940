/*
 * Writes a single greeting line to the console, then exits.
 */
using System;

namespace Welcome
{
    class Program
    {
        static void Main(string[] args)
        {
           Console.WriteLine("C_SHARP欢迎你！");
           // Blocks until a key is pressed, delaying program exit.
           Console.ReadKey();

        }
    }
}
