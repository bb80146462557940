/*
 * Reads a salary and a deduction from the console, and prints a notice only when the salary minus
 * the deduction exceeds 2000.
 */
using System;

namespace Tax1
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("请输入应发工资数：");
            double salary = double.Parse(Console.ReadLine());
            Console.WriteLine("请输入养老金等三金或四金：");
            double insurance = double.Parse(Console.ReadLine());
            double taxable = salary - insurance;
            // The test is strict, so a taxable amount of exactly 2000 prints nothing.
            if (taxable>2000)
            {
                Console.WriteLine("需要交个人所得税！");
            }
        }
    }
}
