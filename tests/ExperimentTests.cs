/*
 * Drives the pilot calibration form and the Form1 trial form through their private event handlers
 * by reflection. It calls timer ticks and tile clicks directly instead of waiting for real timers.
 * Results are checked through the static variables class that the forms share. That class is
 * static, so the first test leaves colordiff and CM set, and the second test resets every value it
 * depends on before it creates Form1. Each test disposes every open form at its end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using task;
using Xunit;

namespace tests
{
    public class ExperimentTests
    {
        /// <summary>
        /// GetField returns null for a wrong name, so a misspelt field surfaces as a
        /// NullReferenceException rather than a clear lookup error.
        /// </summary>
        static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Any exception thrown inside the invoked handler arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// The tile whose BackColor equals colors[1] counts as the lighter one, and lighter = false
        /// returns the first tile of any other colour. First throws if the panel has no tile of the
        /// requested kind.
        /// </summary>
        static Control Tile(Form form, bool lighter)
        {
            Color target = Get<Color[]>(form, "colors")[1];
            return Get<Panel>(form, "pnl").Controls.Cast<Control>().First(c => (c.BackColor == target) == lighter);
        }

        static void CloseAll()
        {
            // The open forms are copied to a list first, because disposing a form removes it from
            // Application.OpenForms while that collection is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        [Fact]
        public void CalibrationSetsColordiffAndStartBuildsTheTrials()
        {
            var skipped = new pilot();
            skipped.Show();
            Button skip = Get<Button>(skipped, "button1"), start = Get<Button>(skipped, "button2");
            // Nine skips, with one correct click before the skip on the seventh round (i == 6),
            // must keep Start disabled until after the last skip and leave colordiff at 56.
            for (int i = 0; i < 9; i++)
            {
                Assert.False(start.Enabled);
                if (i == 6)
                    Call(skipped, "Pb_Click", Tile(skipped, true), EventArgs.Empty);
                skip.PerformClick();
            }
            Assert.True(start.Enabled);
            Assert.False(skip.Visible);
            Assert.Equal(56, variables.colordiff);

            var found = new pilot();
            found.Show();
            start = Get<Button>(found, "button2");
            // Clicking only the lighter tile must enable Start eventually. The cap of 100 clicks
            // makes a form that never enables it fail the assertion instead of looping forever.
            for (int i = 0; i < 100 && !start.Enabled; i++)
                Call(found, "Pb_Click", Tile(found, true), EventArgs.Empty);
            Assert.True(start.Enabled);
            Assert.Equal(12, variables.colordiff);

            start.PerformClick();
            Assert.False(found.Visible);
            Assert.Equal(3 * 5, variables.CM.Count);
            // Each of the 15 steps must satisfy Rtime * 1000 == Ftime * scale, so Ftime ticks of
            // scale milliseconds fill Rtime seconds.
            foreach (Step step in variables.CM)
                Assert.Equal(step.Rtime * 1000, step.Ftime * step.scale);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Form1 && f.Visible);
            CloseAll();
        }

        [Fact]
        public void TrialsRecordResultsThroughBreaksUntilTheTable()
        {
            variables.colordiff = 20;
            variables.breaklength = 2;
            variables.finalres.Clear();
            // Step one runs 2 ticks of 1500 ms, which is 3000 ms or Rtime 3 s. Its result appears
            // only on the second tick. Steps two and three take one tick each, and step three
            // moves from block 1 to block 2.
            variables.CM = new List<Step>
            {
                new Step { nBlock = 1, code = 1, Rtime = 3, Ftime = 2, scale = 1500 },
                new Step { nBlock = 1, code = 2, Rtime = 1, Ftime = 1, scale = 1000 },
                new Step { nBlock = 2, code = 5, Rtime = 1, Ftime = 1, scale = 1000 }
            };
            var form = new Form1();
            form.Show();
            Label tb = Get<Label>(form, "TB");
            Assert.Equal(1500, Get<Timer>(form, "Ftimer").Interval);

            Call(form, "Pb_Click", Tile(form, true), EventArgs.Empty);
            Call(form, "Pb_Click", Tile(form, true), EventArgs.Empty);
            Call(form, "Pb_Click", Tile(form, false), EventArgs.Empty);
            Call(form, "Ftimer_Tick", null, EventArgs.Empty);
            Assert.Empty(variables.finalres);
            Call(form, "Ftimer_Tick", null, EventArgs.Empty);
            resModel first = variables.finalres.Single();
            // Two lighter-tile clicks and one other tile give 2 correct answers and 1 wrong
            // answer, with AVG_RT 1000.
            Assert.Equal(new[] { 2, 1, 1000 }, new[] { first.correctANS, first.wrongANS, first.AVG_RT });
            Assert.True(tb.Visible);
            Assert.StartsWith("starting next trial", tb.Text);

            // Within a block, six break-timer ticks clear the "starting next trial" message.
            for (int i = 0; i < 6; i++)
                Call(form, "Brtimer_Tick", null, EventArgs.Empty);
            Assert.False(tb.Visible);
            Call(form, "Ftimer_Tick", null, EventArgs.Empty);
            // Step two gets no clicks, so its AVG_RT is recorded as -1, and the change to block 2
            // shows the break text.
            Assert.Equal(-1, variables.finalres[1].AVG_RT);
            Assert.Equal("take a break", tb.Text);

            // Between blocks the pause lasts breaklength ticks, which is 2 here.
            for (int i = 0; i < 2; i++)
                Call(form, "Brtimer_Tick", null, EventArgs.Empty);
            Assert.False(tb.Visible);
            Call(form, "Pb_Click", Tile(form, true), EventArgs.Empty);
            Call(form, "Ftimer_Tick", null, EventArgs.Empty);
            Assert.Equal(new[] { 1, 2, 5 }, variables.finalres.Select(r => r.code));
            Assert.Equal(1000, variables.finalres[2].AVG_RT);

            Assert.False(form.Visible);
            // After the last step, Form1 hides and a datatable form shows one grid row per result.
            // The third row carries code 5.
            DataGridView grid = Get<DataGridView>(Application.OpenForms.OfType<datatable>().Single(), "dataGridView1");
            Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.Equal("5", grid.Rows[2].Cells["code"].FormattedValue);
            CloseAll();
        }
    }
}
