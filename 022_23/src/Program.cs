/*
 * Prints the character code of 'A', then that code added to a float.
 */
using System;

namespace _2_3
{
    class Program
    {
        static void Main(string[] args)
        {
            char letter = 'A';
            float number = 99.9f;
            // Implicit char-to-int conversion gives the UTF-16 code 65.
            int code = letter;
            Console.WriteLine(code);
            // The int widens to float, so 99.9 + 65 gives about 164.9.
            float sum = number + code;
            Console.WriteLine(sum);
        }
    }
}
