/*
 * Reads a binary file as consecutive 6-byte big-endian unsigned integers and reports the longest
 * strictly increasing run of the primes among them, with the byte offsets of the run's first and
 * last numbers. Main splits the file into one portion per processor and starts a FindPrimes thread
 * for each portion. While the threads run, Main polls the shared WorkProgress array under a lock
 * to redraw progress. Each thread stores its primes and their offsets as a Chain in WorkChains at
 * its own index. After all threads end, FindChain picks the best run, either over all chains
 * joined in thread order or, after an Alt+X abort, per thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;

namespace Task
{
    class Task
    {
        public class Chain
        {
            /// <summary>
            /// Numbers and Positions are parallel lists: Positions[k] is the byte offset in the
            /// file where Numbers[k] starts.
            /// </summary>
            public List<UInt64> Numbers = new List<UInt64>();
            public List<Int64> Positions = new List<Int64>();
            /// <summary>
            /// Only FindChain sets these two, to the offsets of the run's first and last numbers;
            /// elsewhere they stay 0.
            /// </summary>
            public Int64 FirstFilePos,
                         LastFilePos;
            public void Clear()
            {
                FirstFilePos = LastFilePos = 0;
                Numbers.Clear();
                Positions.Clear();
            }
            
            public Chain()
            {
                Clear();
            }

            /// <summary>
            /// Replaces both lists with new lists holding the same elements, so later changes to
            /// c's lists do not reach this chain.
            /// </summary>
            public void Copy(Chain c)
            {
                FirstFilePos = c.FirstFilePos;
                LastFilePos = c.LastFilePos;
                Numbers.Clear();
                Positions.Clear();
                Numbers = new List<UInt64>(c.Numbers.ToArray());
                Positions = new List<Int64>(c.Positions.ToArray());
            }

            /// <summary>
            /// Appends both lists in order but leaves FirstFilePos and LastFilePos unchanged.
            /// </summary>
            public void AddChain(Chain c)
            {
                Numbers.AddRange(c.Numbers.ToArray());
                Positions.AddRange(c.Positions.ToArray());
            }
        }
        /// <summary>
        /// Passed boxed as the thread start object; ThreadID indexes both WorkChains and
        /// WorkProgress.
        /// </summary>
        public struct StartThreadData
        {
            public String FileName;
            public Int64 Offset,
                         WorkLength;
            public int ThreadID;
        }
        public static Chain[] WorkChains;
        public static int[] WorkProgress;
        public static bool StopWork;
        /// <summary>
        /// Trial division up to the floor of the square root, e.g. 49 has sqrt 7 and 49 % 7 == 0,
        /// so it is not prime.
        /// </summary>
        private static bool isPrime(UInt64 num)
        {
            if (num < 2)
                return false;
            UInt64 sqrt = (UInt64)Math.Sqrt(num);
            for (UInt64 i = 2; i <= sqrt; ++i)
                if (num % i == 0)
                    return false;
            return true;
        }
        private static void FindPrimes(Object td)
        {
            String FileName = ((StartThreadData)td).FileName;
            Int64 Offset = ((StartThreadData)td).Offset,
                  WorkLength = ((StartThreadData)td).WorkLength;
            int ThreadID = ((StartThreadData)td).ThreadID;
            FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            fs.Seek(Offset, SeekOrigin.Begin);
            Chain ch = new Chain();
            byte[] Buff = new byte[6];
            UInt64 Num;
            int BytesRead,
                CurrentProgress = 0;
            while (true)
            {
                // Yields each iteration, and StopWork is checked before every read so an abort
                // takes effect after at most one number.
                Thread.Sleep(0);
                if (StopWork)
                    break;
                if (WorkLength != 0)
                    CurrentProgress = (int)(((fs.Position - Offset) * 100) / WorkLength);
                if (CurrentProgress < 0)
                    CurrentProgress = 0;
                if (CurrentProgress > 100)
                    CurrentProgress = 100;
                Monitor.Enter(WorkProgress);
                WorkProgress[ThreadID] = CurrentProgress;
                Monitor.Exit(WorkProgress);
                Num = 0;
                // Stops before any read that would pass the portion's end, so a thread never reads
                // into the next thread's portion; with WorkLength 12 it reads at relative offsets
                // 0 and 6, then stops at 12.
                if (fs.Position + 6 - Offset > WorkLength)
                    break;
                BytesRead = fs.Read(Buff, 0, 6);
                // A short read means end of file; the leftover bytes are ignored.
                if (BytesRead != 6)
                    break;
                // Big-endian assembly: bytes 00 00 00 00 00 07 give 7, and 01 00 00 00 00 00 gives
                // 2^40.
                Num += Buff[0];
                for (int i = 1; i < 6; ++i)
                {
                    Num <<= 8;
                    Num += Buff[i];
                }
                if (isPrime(Num))
                {
                    ch.Numbers.Add(Num);
                    ch.Positions.Add(fs.Position - 6);
                }
            }
            fs.Close();
            // Publishing happens on every exit path from the loop, including an abort, so Main
            // always finds a chain here.
            Monitor.Enter(WorkChains);
            WorkChains[ThreadID] = ch;
            Monitor.Exit(WorkChains);
        }
        /// <summary>
        /// One pass over ch: a number joins the current run if it is greater than the run's last
        /// number, otherwise the run is closed and compared with the best so far. The extra pass at
        /// i == count closes the final run. A longer run wins; at equal length the one with the
        /// larger first number wins. For 3,5,7,2,11,13 the runs [3,5,7] and [2,11,13] tie at 3, and
        /// 3 &gt; 2 keeps [3,5,7]. Empty input gives an empty result.
        /// </summary>
        private static Chain FindChain(Chain ch)
        {
            Chain tmpchain = new Chain(),
                  result = new Chain();
            int count = ch.Numbers.Count;

            for (int i = 0; i <= count; ++i)
            {
                if (i != count && (tmpchain.Numbers.Count == 0 || ch.Numbers[i] > tmpchain.Numbers[tmpchain.Numbers.Count - 1]))
                {
                    tmpchain.Numbers.Add(ch.Numbers[i]);
                    tmpchain.Positions.Add(ch.Positions[i]);
                }
                else
                {
                    if (tmpchain.Numbers.Count > 0 &&
                        (result.Numbers.Count == 0 || tmpchain.Numbers.Count > result.Numbers.Count ||
                        (tmpchain.Numbers.Count == result.Numbers.Count && tmpchain.Numbers[0] > result.Numbers[0])))
                    {
                        result.Copy(tmpchain);
                        result.FirstFilePos = result.Positions[0];
                        result.LastFilePos = result.Positions[result.Positions.Count - 1];
                    }
                    tmpchain.Clear();
                    if (i != count)
                    {
                        tmpchain.Numbers.Add(ch.Numbers[i]);
                        tmpchain.Positions.Add(ch.Positions[i]);
                    }
                }
            }
            return result;
        }
        static void Main(string[] args)
        {
            // With no file argument the program exits with code 0.
            if (args.Length == 0)
            {
                Environment.Exit(0);
            }
            String FileName = args[0];
            FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            Int64 FileLength = fs.Length,
                  FileSize = FileLength;
            fs.Close();
            Console.Clear();
            String[] SText = { "Bytes", "KB", "MB", "GB" };
            int i = 0;
            // Divides by 1024 at most three times with integer division, e.g. 3,000,000 bytes
            // gives 2929 and then 2, shown as "2 MB".
            for (; FileSize > 1024 && i < 3; ++i, FileSize /= 1024)
            {
            }
            Console.WriteLine("File size = {0} {1}", FileSize, SText[i]);
            Console.WriteLine("Press Alt+X to abort.");
            Console.WriteLine();
            Console.WriteLine("(1/2) Finding primes...");
            int NumberOfThreads = Environment.ProcessorCount;
            WorkChains = new Chain[NumberOfThreads];
            WorkProgress = new int[NumberOfThreads];
            Thread[] MyThreads = new Thread[NumberOfThreads];
            Int64 StartPos = 0,
                  WorkPortionLength = FileLength / NumberOfThreads;
            // Rounds the portion up to a multiple of 6, adding a full 6 if it already is one; 1000
            // bytes on 4 threads gives 250 + 2 = 252, so portions start at 0, 252, 504 and 756 and
            // every number stays on a 6-byte boundary of the file.
            WorkPortionLength += 6 - WorkPortionLength % 6;
            // std is a struct, so each Start call receives its own boxed copy and reusing std in
            // the next iteration does not change earlier threads' data.
            StartThreadData std;
            for (int i1 = 0; i1 < NumberOfThreads; ++i1)
            {
                std.FileName = FileName;
                std.Offset = StartPos;
                std.WorkLength = WorkPortionLength;
                std.ThreadID = i1;
                MyThreads[i1] = new Thread(new ParameterizedThreadStart(FindPrimes));
                MyThreads[i1].Start(std);
                StartPos += WorkPortionLength;
            }
            StopWork = false;
            bool AllThreadsWorkEnded;
            do
            {
                Thread.Sleep(200);
                // Alt+X sets StopWork, which makes each thread stop reading and publish the primes
                // it found so far.
                if (Console.KeyAvailable)
                {
                    ConsoleKeyInfo cki = Console.ReadKey(true);
                    if ((cki.Modifiers & ConsoleModifiers.Alt) != 0)
                        if (cki.KeyChar.ToString().ToUpper() == "X")
                            StopWork = true;
                }
                AllThreadsWorkEnded = true;
                for (int i1 = 0; i1 < NumberOfThreads; ++i1)
                    if (MyThreads[i1].IsAlive)
                        AllThreadsWorkEnded = false;
                Console.SetCursorPosition(0, 5);
                Console.WriteLine("Work progress:");
                Monitor.Enter(WorkProgress);
                for (int i1 = 0; i1 < NumberOfThreads; ++i1)
                    Console.WriteLine("Thread {0} - {1}% ", i1, WorkProgress[i1]);
                Monitor.Exit(WorkProgress);
                Console.WriteLine();
            }
            while (!AllThreadsWorkEnded);
            Console.WriteLine("(2/2) Finding best chain...");
            Chain BestChain = new Chain(),
                  tmpchain = new Chain(),
                  tmp = new Chain();
            // Joining the chains in thread order keeps file order, so a run that crosses a portion
            // boundary is still found whole.
            if (!StopWork)
            {
                for (int i1 = 0; i1 < NumberOfThreads; ++i1)
                    if (WorkChains[i1].Numbers.Count != 0)
                        tmpchain.AddChain(WorkChains[i1]);
                BestChain = FindChain(tmpchain);
            }
            else
            {
                // After an abort each partial chain is searched on its own; the mx > 0 test keeps
                // the tie check from reading the empty BestChain.
                int mx = 0;
                for (int i1 = 0; i1 < NumberOfThreads; ++i1)
                {
                    tmp = FindChain(WorkChains[i1]);
                    if (tmp.Numbers.Count > mx || (mx > 0 && tmp.Numbers.Count == mx && tmp.Numbers[0] > BestChain.Numbers[0]))
                    {
                        BestChain.Copy(tmp);
                        mx = tmp.Numbers.Count;
                    }
                }
            }
            Console.WriteLine("Complete.");
            if (BestChain.Numbers.Count > 0)
            {
                Console.WriteLine("First = {0} at position {1}", BestChain.Numbers[0], BestChain.FirstFilePos);
                Console.WriteLine("Last = {0} at position {1}", BestChain.Numbers[BestChain.Numbers.Count - 1], BestChain.LastFilePos);
                Console.WriteLine("Numbers count = {0}", BestChain.Numbers.Count);
            }
            else
                Console.WriteLine("Not found");
        }
    }
}
