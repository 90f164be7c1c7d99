/*
 * Measures the smallest color difference a user can still spot, using a staircase with shrinking
 * steps on the same 10×10 grid. A hit on the lighter tile lowers the difference. A miss, a skip,
 * or a hit at the current floor moves to a finer step. A miss at the third level records a
 * threshold and restarts the staircase. After three thresholds, their average plus 2, at least 12,
 * becomes variables.colordiff, and the start button opens Form1 with a new schedule.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Linq;
using System.Windows.Forms;

namespace task
{
    public partial class pilot : Form
    {
        /// <summary>
        /// Difference added to each channel of the base color to make the lighter tile.
        /// </summary>
        int crdif;
        int crstep;
        /// <summary>
        /// Completed restarts; the run ends on the third threshold, when this is 2.
        /// </summary>
        int repeat = 0;
        List<PictureBox> shapes;

        Color[] colors;
        int secColposition;
        Random rnd;

        /// <summary>
        /// Lowest difference allowed at the current level; a hit at it counts as a miss.
        /// </summary>
        int levelmin;
        int r, g, b;
        int level;
        bool ispilot;

        /// <summary>
        /// Thresholds recorded at the end of each staircase run.
        /// </summary>
        List<int> diffs = new List<int>();
        public pilot()
        {
            InitializeComponent();
        }

        private void pilot_Load(object sender, EventArgs e)
        {
            ispilot = true;
            crdif = 35;
            crstep = 10;
            level = 1;
            levelmin = 5;

            this.colors = new Color[2];
            rnd = new Random();

            // Base channels stay within 80–154, so adding the largest difference, 35, keeps the
            // lighter tile at most 189.
            r = rnd.Next(80, 155);
            g = rnd.Next(80, 155);
            b = rnd.Next(80, 155);

            this.colors[0] = Color.FromArgb(r, g, b);

            drawgrid();
            paintgrid();

        }

        void repeatstaircase()
        {
            repeat++;

            ispilot = true;
            crdif = 35;
            crstep = 10;
            level = 1;
            levelmin = 5;

            this.colors = new Color[2];
            rnd = new Random();

            r = rnd.Next(80, 155);
            g = rnd.Next(80, 155);
            b = rnd.Next(80, 155);

            this.colors[0] = Color.FromArgb(r, g, b);

            drawgrid();
            paintgrid();
        }
        void drawgrid()
        {
            int loc_y = -30;
            int loc_x = -30;
            shapes = new List<PictureBox>();
            for (int row = 1; row <= 10; row++)
            {

                loc_y = loc_y + 35;
                loc_x = -30;
                for (int col = 1; col <= 10; col++)
                {

                    loc_x = loc_x + 35;
                    PictureBox newPb = new PictureBox
                    {
                        Location = new Point(loc_x, loc_y),
                        Size = new Size(30, 30),
                        BackColor = Color.Black,
                        Cursor=Cursors.Hand
                    };

                    newPb.Click += Pb_Click;
                    pnl.Controls.Add(newPb);

                }
            }

        }

        private void Pb_Click(object sender, EventArgs e)
        {

            PictureBox item = (PictureBox)sender;


            // Once calibration ends, clicks only repaint.
            if (ispilot)
            {
                if (item.BackColor == colors[1])
                {

                    successcase();
                    paintgrid();
                }

                else
                {
                    failcase();
                    paintgrid();
                }

            }

            else

                paintgrid();

        }

        void successcase()
        {
            // On level 1, hits step through 35, 25, 15, 5; a hit at 5 equals levelmin and is
            // handled as a miss.
            if (crdif == levelmin)
                failcase();
            else
                crdif = crdif - crstep;



        }
        void failcase()
        {
            if (level != 3)
            {
                level++;
                // Integer halving turns 10 into 5, then 5 into 2. A miss at 15 on level 1 gives
                // levelmin 15 and crdif 30, so level 2 descends 30, 25, 20, 15.
                crstep = crstep / 2;
                levelmin = crdif;
                crdif = crstep * 3 + levelmin;

            }

            else
            {
                // At level 3, the threshold is one step above the difference at which the miss
                // happened.
                crdif = crdif + crstep;
                diffs.Add(crdif);
                if (repeat!=2)
                {
                    repeatstaircase();

                    return;
                }

                ispilot = false;
                // The average is truncated: thresholds 10, 12 and 15 average 12.33, which becomes
                // 12, and adding 2 gives 14.
                variables.colordiff = (int)diffs.Average();
                variables.colordiff = variables.colordiff + 2;
                if (variables.colordiff < 12)
                    variables.colordiff = 12;

                button1.Visible = false;
                button2.Enabled = true;
            }
        }

        void paintgrid()
        {

            // Recomputed on each paint, so it follows the current crdif.
            colors[1] = Color.FromArgb(r + crdif, g + crdif, b + crdif);
            secColposition = rnd.Next(0, 100);

            foreach (Control ctrl in pnl.Controls)
            {
                ctrl.BackColor = colors[0];
            }

            pnl.Controls[secColposition].BackColor = colors[1];
        }

        /// <summary>
        /// Skipping counts as a miss.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            failcase();
            paintgrid();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The schedule must exist before Form1 opens, since its first step reads variables.CM.
            variables.CM = new methods().getCM(variables.numberofblocks);

            this.Hide();
            new Form1().Show();

        }
    }
}
