namespace task
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl = new System.Windows.Forms.Panel();
            this.timelabel = new System.Windows.Forms.Label();
            this.correctANSlabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.WrongANSlabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Ftimer = new System.Windows.Forms.Timer(this.components);
            this.Brtimer = new System.Windows.Forms.Timer(this.components);
            this.TB = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Location = new System.Drawing.Point(30, 123);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(355, 355);
            this.pnl.TabIndex = 0;
            // 
            // timelabel
            // 
            this.timelabel.AutoSize = true;
            this.timelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.timelabel.Location = new System.Drawing.Point(174, 19);
            this.timelabel.Name = "timelabel";
            this.timelabel.Size = new System.Drawing.Size(62, 42);
            this.timelabel.TabIndex = 1;
            this.timelabel.Text = "00";
            this.timelabel.Click += new System.EventHandler(this.timelabel_Click);
            // 
            // correctANSlabel
            // 
            this.correctANSlabel.AutoSize = true;
            this.correctANSlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.correctANSlabel.Location = new System.Drawing.Point(113, 522);
            this.correctANSlabel.Name = "correctANSlabel";
            this.correctANSlabel.Size = new System.Drawing.Size(23, 20);
            this.correctANSlabel.TabIndex = 1;
            this.correctANSlabel.Text = "-1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(41, 522);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "correct :";
            // 
            // WrongANSlabel
            // 
            this.WrongANSlabel.AutoSize = true;
            this.WrongANSlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.WrongANSlabel.Location = new System.Drawing.Point(363, 522);
            this.WrongANSlabel.Name = "WrongANSlabel";
            this.WrongANSlabel.Size = new System.Drawing.Size(18, 20);
            this.WrongANSlabel.TabIndex = 1;
            this.WrongANSlabel.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(279, 522);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "incorrect :";
            // 
            // Ftimer
            // 
            this.Ftimer.Interval = 1000;
            this.Ftimer.Tick += new System.EventHandler(this.Ftimer_Tick);
            // 
            // Brtimer
            // 
            this.Brtimer.Interval = 1000;
            this.Brtimer.Tick += new System.EventHandler(this.Brtimer_Tick);
            // 
            // TB
            // 
            this.TB.AutoSize = true;
            this.TB.Font = new System.Drawing.Font("Microsoft YaHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB.Location = new System.Drawing.Point(26, 498);
            this.TB.Name = "TB";
            this.TB.Size = new System.Drawing.Size(128, 24);
            this.TB.TabIndex = 2;
            this.TB.Text = "take a break";
            this.TB.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 84);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(355, 17);
            this.progressBar1.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(416, 557);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.TB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.WrongANSlabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.correctANSlabel);
            this.Controls.Add(this.timelabel);
            this.Controls.Add(this.pnl);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "task";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label timelabel;
        private System.Windows.Forms.Label correctANSlabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label WrongANSlabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer Ftimer;
        private System.Windows.Forms.Timer Brtimer;
        private System.Windows.Forms.Label TB;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
