/*
 * Builds a five-word ArrayList, prints it after an append, after one removal plus sorting, and
 * after clearing, then waits for a key.
 */
using System;
using System.Collections;

namespace UseArrayList {
    internal class Program {
        private static void Main(string[] args) {
            var al = new ArrayList();
            al.Add("how");
            al.Add("do");
            al.Add("you");
            al.Add("do");
            // Inserting at index Count appends, giving five elements.
            al.Insert(al.Count, "Tom");
            Console.Write("al执行Insert后有{0}个元素：", al.Count);
            PrintValues(al);
            // Remove deletes only the first "do", leaving four.
            al.Remove("do");
            al.Sort();
            Console.Write("al执行Sort后有{0}个元素： ", al.Count);
            PrintValues(al);
            al.Clear();
            Console.WriteLine("al执行Clear后有{0}个元素。", al.Count);
            Console.ReadKey();
        }

        /// <summary>
        /// Works with any IEnumerable.
        /// </summary>
        public static void PrintValues(IEnumerable myList) {
            foreach(var obj in myList) Console.Write("{0} ", obj);
            Console.WriteLine();
        }
    }
}
