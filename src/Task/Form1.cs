/*
 * Runs the main task: a 10×10 grid of tiles with one lighter tile, stepping through the trials in
 * variables.CM. Form1_Load builds the grid and starts the first step. Ftimer counts each step
 * down, and every click is scored against the lighter tile before the grid is repainted. When a
 * step's count reaches zero, its totals go into variables.finalres. Then either the results form
 * opens, a block break runs, or a six-tick notice comes before the next step. Brtimer drives both
 * pauses, and endbreak starts the next step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace task
{
    public partial class Form1 : Form
    {

        List<PictureBox> shapes;

        Step currentStep;
        /// <summary>
        /// Index into variables.CM; it starts at -1 so the first initnextstep moves it to 0.
        /// </summary>
        int currentStepind;
        Random rnd = new Random();

        int time;
        Color[] colors;


        /// <summary>
        /// Index in pnl.Controls of the tile painted colors[1].
        /// </summary>
        int secColposition;

        int Btime;

        public Form1()
        {
            currentStepind = -1;
            InitializeComponent();

        }

        /// <summary>
        /// Starts the next step with its counters at zero and the bar and countdown at Ftime.
        /// Ftimer fires every scale ms, so a step lasts Ftime × scale ms; for example, Ftime 30
        /// with scale 2000 runs 60 s.
        /// </summary>
        void initnextstep()
        {
            paintgrid();
            variables.wrongans = 0;
            variables.correctans = 0;

            correctANSlabel.Text = variables.correctans.ToString();
            WrongANSlabel.Text = variables.wrongans.ToString();

            currentStepind = currentStepind + 1;
            currentStep = variables.CM[currentStepind];
            Ftimer.Interval = currentStep.scale;
            time = currentStep.Ftime;

            progressBar1.Maximum = currentStep.Ftime;

            progressBar1.Value = currentStep.Ftime;

            Ftimer.Start();

        }



        /// <summary>
        /// Average time per answer in ms over the step's Rtime seconds; for example, Rtime 60 with
        /// 20 answers gives 3000. With no answers it is stored as -1 instead of dividing by zero.
        /// </summary>
        void setStepdata()
        {
            int average_reactionT = 0;
            int answers = variables.wrongans + variables.correctans;
            if (answers != 0)
                average_reactionT = currentStep.Rtime * 1000 / answers;
            else average_reactionT = -1;
            variables.finalres.Add(new resModel
            {
                nBlock = currentStep.nBlock,
                code = currentStep.code,
                Rtime = currentStep.Rtime,
                Ftime = currentStep.Ftime,
                scale = currentStep.scale,
                AVG_RT = average_reactionT,
                wrongANS = variables.wrongans,
                correctANS = variables.correctans
            });
        }
        void startbreak()
        {
            TB.Visible = true;
            TB.Text = "take a break";
            label3.Hide();
            label5.Hide();
            pnl.Hide();
            progressBar1.Hide();
            correctANSlabel.Hide();
            WrongANSlabel.Hide();

            // The break lasts variables.breaklength ticks of Brtimer, one per second.
            Btime = variables.breaklength;
            Brtimer.Start();
        }

        void endbreak()
        {
            Brtimer.Stop();
            TB.Visible = false;
            label3.Show();
            label5.Show();
            pnl.Show();
            progressBar1.Show();
            correctANSlabel.Show();
            WrongANSlabel.Show();

            // Leaving a pause always starts the next step, so both breaks and trial notices go
            // through here.
            initnextstep();
        }

        /// <summary>
        /// Relies on drawgrid having filled pnl with 100 tiles, since the lighter tile's index is
        /// drawn from 0–99.
        /// </summary>
        void paintgrid()
        {

            colors = new methods().getcolors();
            secColposition = rnd.Next(0, 100);

            foreach (Control ctrl in pnl.Controls)
            {
                ctrl.BackColor = colors[0];
            }

            // Painted after the loop so this one tile overrides the base color.
            pnl.Controls[secColposition].BackColor = colors[1];
        }

        /// <summary>
        /// Tiles are 30 px on a 35 px pitch, so the first sits at 5 and the last ends at 350,
        /// inside the 355 px panel.
        /// </summary>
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
                        Cursor = Cursors.Hand
                    };

                    newPb.Click += Pb_Click;
                    pnl.Controls.Add(newPb);

                }
            }

        }

        private void Pb_Click(object sender, EventArgs e)
        {

            PictureBox item = (PictureBox)sender;
            // Only the tile painted colors[1] counts as correct; every other tile counts as wrong.
            if (item.BackColor == colors[1])
            {
                variables.correctans = variables.correctans + 1;
                correctANSlabel.Text = variables.correctans.ToString();
            }
            else
            {
                variables.wrongans = variables.wrongans + 1;
                WrongANSlabel.Text = variables.wrongans.ToString();
            }

            // Repainting after every click moves the lighter tile and picks new colors.
            paintgrid();

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The grid must exist before initnextstep paints it.
            drawgrid();
            initnextstep();
        }

        private void Ftimer_Tick(object sender, EventArgs e)
        {
            time = time - 1;
            progressBar1.Value = time;
            timelabel.Text = new methods().formattime(time);

            if (time == 0)
            {

                Ftimer.Stop();
                setStepdata();
                // After the last step, the results form replaces this one.
                if (variables.CM.Count - 1 == currentStepind)
                {

                    this.Hide();
                    new datatable().Show();
                }
                else
                    if (currentStep.nBlock != variables.CM[currentStepind + 1].nBlock)
                {
                    // The next step belongs to another block, so a full break runs first.
                    startbreak();
                }
                else
                {

                    // Same block: show the next step's length during a short pause.
                    explainstep();

                }
            }
        }

        void explainstep()
        {

            TB.Visible = true;
            TB.Text = String.Format("starting next trial \n you will have {0} seconds on next trial ", variables.CM[currentStepind + 1].Ftime);
            label3.Hide();
            label5.Hide();
            pnl.Hide();
            progressBar1.Hide();
            correctANSlabel.Hide();
            WrongANSlabel.Hide();

            // This notice pause is fixed at six one-second ticks.
            Btime = 6;
            Brtimer.Start();
        }

        private void Brtimer_Tick(object sender, EventArgs e)
        {
            Btime = Btime - 1;
            timelabel.Text = new methods().formattime(Btime);

            if (Btime == 0)
                endbreak();
        }

        private void timelabel_Click(object sender, EventArgs e)
        {

            // Clicking the countdown jumps straight to the results form.
            this.Hide();
            new datatable().Show();

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exits the whole application, since the pilot form was only hidden, not closed.
            Application.Exit();
        }
    }
}
