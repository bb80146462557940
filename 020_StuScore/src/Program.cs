using System;
namespace StuScore
{
    class Program
    {
        static void Main(string[] args)
        {
            float sum=0;                          
            float avg;
            float[] c = new float[10];            
            Console.WriteLine("请输入课程分数：");
            for (int i = 0; i < c.Length; i++)      
            {
                // Ten lines are read, one per score; float.Parse throws on empty or non-numeric
                // input, and on a null line at end of input.
                c[i] = float.Parse(Console.ReadLine());                  
            }
            Console.WriteLine("C#课程成绩为：");
            for (int i = 0; i < c.Length; i++)      
            {
                Console.Write("{0}  ", c[i]);            
            }
            for (int i = 0; i < c.Length; i++)      
            {
                sum = sum + c[i];             
            }
            // The array always holds ten scores, so the divisor is never zero; scores summing to
            // 855 give 85.5.
            avg = sum / c.Length;                 
            Console.WriteLine();            
            // F1 shows the average rounded to one decimal place.
            Console.WriteLine("C#课程平均成绩为：{0:F1}", avg);   
            Console.ReadKey();                      
        }
    }
}
