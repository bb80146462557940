/*
 * Runs each compiled console exercise as a separate mono process and checks what it prints. Run is
 * the shared driver: it feeds all of stdin at once, collects stdout, and returns it with Windows
 * line endings turned into "\n", so every expectation can be written with plain newlines.
 * DBInstallTests also calls Run and passes command-line arguments to it. Each fact compares either
 * the whole output or fragments of it, depending on whether that program's output is fixed or
 * partly random.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>Each console program run as users run it: the built exe under mono, input on stdin.</summary>
    public class ConsoleTests
    {
        internal static string Run(string exe, string input = "", string args = "")
        {
            // The exe path is resolved against the test's own base directory and quoted, so a path
            // with spaces stays one argument; args are appended as given.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            // LANG is set to match the UTF-8 decoding chosen above, so the Chinese text the
            // programs print survives the pipe intact.
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var p = Process.Start(psi))
            {
                p.StandardInput.Write(input);
                // Closing stdin after writing means a program that reads past the supplied lines
                // sees end of input instead of waiting forever.
                p.StandardInput.Close();
                // Stdout is read to the end before waiting, because waiting first could stall once
                // the child fills the pipe buffer. A child still running after 60 seconds fails
                // the test.
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                return output.Replace("\r\n", "\n");
            }
        }

        [Fact]
        public void Li63AndTwoThreeWidenCharAndFloat()
        {
            Assert.Equal("65\n164.9\n", Run("li6_3.exe"));
            Assert.Equal("65\n164.9\n", Run("_2_3.exe"));
        }

        [Fact]
        public void ArrayMSearchesSortsReversesAndClears()
        {
            string o = Run("ArrayM.exe");
            Assert.Contains("长度为5", o);
            Assert.Contains("值2是元素arr[3]的值", o);
            // The sorted, reversed and cleared lines trace one array: sorting gives 1 2 8 9 11,
            // reversing gives 11 9 8 2 1, and clearing two elements from index 2 zeroes the 8 and
            // the 2.
            Assert.Contains("排序数组元素值为:\nArray[0]=1  Array[1]=2  Array[2]=8  Array[3]=9  Array[4]=11", o);
            Assert.Contains("反转数组元素值为:\nArray[0]=11  Array[1]=9  Array[2]=8  Array[3]=2  Array[4]=1", o);
            Assert.Contains("数组清空部分元素后:\nArray[0]=11  Array[1]=9  Array[2]=0  Array[3]=0  Array[4]=1", o);
        }

        [Fact]
        public void Tax1WarnsOnlyAboveTwoThousand()
        {
            Assert.Contains("需要交个人所得税！", Run("Tax1.exe", "5000\n1000\n"));
            Assert.DoesNotContain("需要交个人所得税！", Run("Tax1.exe", "3000\n1000\n"));
        }

        [Fact]
        public void ArrList1PrintsSevenElements()
        {
            string o = Run("ArrList1.exe");
            Assert.Contains("Array[0]=1\n", o);
            Assert.Contains("Array[6]=8\n", o);
        }

        [Fact]
        public void PlateSortsItsTenNumbersAscending()
        {
            string[] lines = Run("Plate.exe").Split('\n');
            int[] made = lines[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            int[] sorted = lines[3].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            Assert.Equal(10, made.Length);
            Assert.All(made, n => Assert.InRange(n, 10, 98));
            Assert.Equal(made.OrderBy(n => n), sorted);
        }

        [Fact]
        public void UseArrayListInsertsRemovesSortsAndClears()
        {
            string o = Run("UseArrayList.exe");
            Assert.Contains("al执行Insert后有5个元素：how do you do Tom \n", o);
            Assert.Contains("al执行Sort后有4个元素： do how Tom you \n", o);
            Assert.Contains("al执行Clear后有0个元素。", o);
        }

        [Fact]
        public void MulArrayAveragesEachCourse()
        {
            Assert.Contains("73.8  76.8  79.8  81.3", Run("MulArray.exe"));
        }

        [Fact]
        public void WelcomeGreets()
        {
            Assert.Equal("C_SHARP欢迎你！\n", Run("Welcome.exe"));
        }

        [Fact]
        public void StuScoreAveragesTenScores()
        {
            // Worked: the ten scores sum to 853, so the printed average is 85.3.
            string o = Run("StuScore.exe", "80\n90\n85\n70\n95\n88\n92\n78\n84\n91\n");
            Assert.Contains("80  90  85  70  95  88  92  78  84  91", o);
            Assert.Contains("C#课程平均成绩为：85.3", o);
        }

        [Fact]
        public void ConsoleApplication1StopsOncePastHundred()
        {
            // The expected text fits a factorial per input: 3 gives 6 and 4 gives 24, while 6
            // would give 720, which passes 100. So the third prompt is followed by the end message
            // instead of a number.
            Assert.Equal("请输入一个正整数：\n6\n请输入一个正整数：\n24\n请输入一个正整数：\ns值大于100结束\n",
                Run("ConsoleApplication1.exe", "3\n4\n6\n"));
        }
    }
}
