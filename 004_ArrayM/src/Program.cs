/*
 * Runs System.Array helpers on one five-element int array and prints it after each change. Sort,
 * reverse and clear all work in place, so each step acts on the previous step's result.
 */
using System;

namespace ArrayM
{
    class Program
    {
        static void Main(string[] args)
        {
            int[] arr = new int[] { 1, 9, 8, 2, 11 };
            Console.WriteLine("长度为{0}", arr.GetLength(0));
            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("数组元素值为:");
            for (int i = 0; i < arr.Length; i++)
                Console.Write("Array[{0}]={1}  ", i, arr[i]);
            Console.WriteLine();
            Console.WriteLine("--------------------------------------------");
            // IndexOf returns the first index holding 2, here 3, or -1 if no element matches.
            Console.WriteLine("值2是元素arr[{0}]的值", Array.IndexOf(arr, 2));
            Console.WriteLine("-------------------------------------------");
            // Sorting in place gives 1,2,8,9,11.
            Array.Sort(arr);
            Console.WriteLine("排序数组元素值为:");
            for (int i = 0; i < arr.Length; i++)
                Console.Write("Array[{0}]={1}  ", i, arr[i]);
            Console.WriteLine();
            Console.WriteLine("--------------------------------------------");
            // Reversing the sorted array gives descending order: 11,9,8,2,1.
            Array.Reverse(arr);
            Console.WriteLine("反转数组元素值为:");
            for (int i = 0; i < arr.Length; i++)
                Console.Write("Array[{0}]={1}  ", i, arr[i]);
            Console.WriteLine();
            Console.WriteLine("--------------------------------------------");
            // Zeroes two elements starting at index 2, giving 11,9,0,0,1.
            Array.Clear(arr, 2, 2);
            Console.WriteLine("数组清空部分元素后:");
            for (int i = 0; i < arr.Length; i++)
                Console.Write("Array[{0}]={1}  ", i, arr[i]);
            // Waits for a key so the output stays visible.
            Console.ReadKey();
        }
    }
}
