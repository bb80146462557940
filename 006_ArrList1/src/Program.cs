/*
 * Prints each element of a seven-integer array with its index to the console.
 */
namespace ArrList1
{
	class Program
	{
		static void Main(string[] args)
		{
			int[] intArray = new int[7]{1, 2, 3, 5, 6, 7, 8};
			System.Console.WriteLine("数组元素值为:");
			for(int i=0;i < intArray.Length;i++)
				System.Console.WriteLine("Array[{0}]={1}", i, intArray[i]);
			// Blocks until a key press, keeping the output visible.
			System.Console.ReadKey();
		}
	}
}
