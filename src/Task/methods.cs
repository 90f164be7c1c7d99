/*
 * Helpers for the task: zero-padding countdown numbers, building the step schedule Form1 walks
 * through, and picking tile colors. getCM makes every block's five step kinds and shuffles each
 * block on its own, so one block's steps stay together. getcolors draws a base color and a lighter
 * one offset by variables.colordiff on each channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace task
{
    class methods
    {
        /// <summary>
        /// Pads single-character strings with a leading zero: 7 gives "07", while 12 stays "12".
        /// </summary>
        public string formattime(int time)
        {
            string timestring = time.ToString();
            if (timestring.Length == 1)
                return ("0" + timestring);
            else return timestring;
        }

        /// <summary>
        /// Moves five steps from Flist into a new list in random order; Flist needs at least five
        /// items and loses the ones it gives up.
        /// </summary>
        List<Step> randlist(List<Step> Flist)
        {

            List<Step> randstepList = new List<Step>();
            for (int i = 0; i < 5; i++)
            {
                Random rnd = new Random();
                int index = rnd.Next(0, 5 - i);
                randstepList.Add(Flist[index]);
                Flist.RemoveAt(index);
            }

            return randstepList;

        }

        /// <summary>
        /// Builds one block's five steps, leaving code at its default, and shuffles them through
        /// randlist.
        /// </summary>
        public List<Step> createblock(int nBlockC)
        {
            List<Step> demo = new List<Step>{new Step{nBlock=nBlockC ,Rtime=variables.MT,Ftime=variables.LT,scale=variables.LT*1000/variables.MT},
            new Step{nBlock=nBlockC,Rtime=variables.LT,Ftime=variables.LT,scale=1000},
            new Step{nBlock=nBlockC,Rtime=variables.MT,Ftime=variables.MT,scale=1000},
            new Step{nBlock=nBlockC,Rtime=variables.MT,Ftime=variables.HT,scale=variables.HT*1000/variables.MT},
            new Step{nBlock=nBlockC,Rtime=variables.HT,Ftime=variables.HT,scale=1000}};

            List<Step> randedlist = randlist(demo);

            return randedlist;
        }

        //creates the first CM
        public List<Step> getCM(int numberofblocks)
        {
            List<Step> finalCM = new List<Step>();
            for (int i = 1; i <= numberofblocks; i++)
            {

                // Codes 1 and 4 rescale the tick so the countdown shows Ftime but lasts Rtime
                // seconds: with MT 60 and LT 30, code 1 gets scale 2000, so 30 ticks take 60 s.
                // Integer division truncates the scale.
                List<Step> thisblock = new List<Step>{new Step{ nBlock=i,code=1,Rtime=variables.MT,Ftime = variables.LT,scale=variables.MT*1000/variables.LT},
            new Step{nBlock=i,code=2,Rtime=variables.LT,Ftime = variables.LT,scale=1000},
            new Step{nBlock=i,code=3,Rtime =variables.MT,Ftime = variables.MT,scale=1000},
            new Step{nBlock=i,code=4,Rtime = variables.MT,Ftime =variables.HT,scale=variables.MT*1000/variables.HT},
            new Step{nBlock=i,code=5,Rtime = variables.HT,Ftime = variables.HT,scale=1000}};
                // Sorting on fresh Guids puts each block in random order.
                List<Step> randedOrderblock = thisblock.OrderBy(a => Guid.NewGuid()).ToList();
                foreach (Step step in randedOrderblock)
                {
                    finalCM.Add(step);
                }
            }

            return finalCM;
        }

        public Color[] getcolors1()
        {
            string[,] setOfcolors = new string[,]{

   {"#9e9d24","#afb42b"},
   {"#558b2f","#689f38"},
   {"#2e7d32","#388e3c"},
   {"#1565c0","#1976d2"},
   {"#4527a0","#512da8"},
   {"#c62828","#d32f2f"},
   {"#f9a825","#fbc02d"},
   {"#ef6c00","#f57c00"},
   {"#4e342e","#5d4037"},
   {"#424242","#616161"},
};

            // Next's upper bound is exclusive, so randnum is 0–9, one per row of pairs.
            int randnum = new Random().Next(0, setOfcolors.GetLength(0));

            Color color1 = ColorTranslator.FromHtml(setOfcolors[randnum, 0]);
            Color color2 = ColorTranslator.FromHtml(setOfcolors[randnum, 1]);

            return new Color[] { color1, color2 };

        }

        public Color[] getcolors()

        {
            int difference = variables.colordiff;

            Random rnd = new Random();
            // The upper bound is exclusive, so each channel is at most 254 minus difference and
            // the lighter color stays within 254. A difference above 255 makes Next throw.
            int r = rnd.Next(0, 255 - difference);
            int g = rnd.Next(0, 255 - difference);
            int b = rnd.Next(0, 255 - difference);

            Color Color1 = Color.FromArgb(r, g, b);
            // The same offset on all three channels keeps the hue and only lightens the second
            // color.
            Color Color2 = Color.FromArgb(r + difference, g + difference, b + difference);
            return new Color[] { Color1, Color2 };

        }

    }
}
