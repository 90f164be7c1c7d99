/*
 * Writes a temporary binary file of 48-bit numbers and runs the PrimeChain program on it under
 * mono, passing the file path as its argument. The test then checks the printed first and last
 * prime, their byte positions and the count.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace tests
{
    public class PrimeChainTests
    {
        static string Run(params ulong[] numbers)
        {
            string file = Path.GetTempFileName();
            // On a little-endian machine this writes the low six bytes of each ulong, most
            // significant byte first. Each number therefore takes 6 bytes, and the k-th number
            // starts at offset 6k.
            File.WriteAllBytes(file, numbers.SelectMany(n => BitConverter.GetBytes(n).Take(6).Reverse()).ToArray());
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrimeChain.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            };
            using (Process p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                File.Delete(file);
                return output;
            }
        }

        [Fact]
        public void PrintsTheLongestIncreasingRunOfPrimesOrNotFound()
        {
            // The chain runs from 2 at index 7 (7 × 6 = 42) to 31 at index 13 (78). It counts 2,
            // 17, 19, 23, 29 and 31, which is 6, with the non-prime 8 passed over, while the drop
            // from 13 to 2 ends the earlier run 3, 5, 7, 11, 13.
            string output = Run(4, 3, 5, 7, 6, 11, 13, 2, 17, 19, 23, 8, 29, 31, 1);
            Assert.Contains("First = 2 at position 42", output);
            Assert.Contains("Last = 31 at position 78", output);
            Assert.Contains("Numbers count = 6", output);

            // A file with no primes in it must print Not found.
            Assert.Contains("Not found", Run(4, 6, 8, 9, 1));
        }
    }
}
