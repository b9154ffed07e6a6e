/*
 * Covers the program's start and the menus around the matrix. The tests check the trial's
 * activation notice, the main window's initial state and close confirmation. They also check the
 * about box, calendar, calculator, report and help entries, and the buy and activate actions. Each
 * test starts Form1 through Ui and reads what the modal windows showed from Ui.Shown. Message
 * boxes appear there as their text, and other windows as their name followed by their controls'
 * types and texts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace topsis3.Tests
{
    /// <summary>The start and the jobs of the menus around the matrix (jobs 1 and 26-33).</summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTheActivationNoticeThenTheMainWindow()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                // Start shows exactly one window first, the Form2 notice, and that notice mentions
                // the trial.
                Assert.StartsWith("Form2: ", Assert.Single(Ui.Shown));
                Assert.Contains("آزمایشی", Ui.Shown[0]);
                Assert.True(form.Visible);
                Assert.Contains("برای شروع تعداد گزینه و تعداد معیار را وارد", Ui.Text(form, "textBox4"));
                // Before a calculation the view combo is disabled and the chart has one empty
                // series.
                Assert.False(Ui.Get<ComboBox>(form, "comboBox1").Enabled);
                Chart chart = Ui.Get<Chart>(form, "chart1");
                Assert.Empty(chart.Series.Single().Points);
                Assert.Equal("نمودار مقایسه گزینه ها", chart.Titles.Single().Text);
            });
        }

        [Fact]
        public void ClosingAsksAndNoKeepsTheWindow()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Replies.Enqueue(DialogResult.No);
                // Closing asks for confirmation, and answering No cancels it, so the form stays
                // visible.
                form.Close();
                Assert.True(form.Visible);
                Ui.Replies.Enqueue(DialogResult.No);
                // The exit menu item asks the same question.
                Ui.Click(form, "خروجToolStripMenuItem");
                Assert.True(form.Visible);
                Ui.Replies.Enqueue(DialogResult.Yes);
                form.Close();
                Assert.False(form.Visible);
                // Three closing attempts raise three confirmations.
                Assert.Equal(3, Ui.Shown.Count(s => s == "آیا مطمئن هستید"));
            });
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "دربارهToolStripMenuItem1");
                // The about box lists its close button and its version and product labels.
                Assert.Equal("AboutBox1: Button بستن | Label نسخه 1.0.0.0 | Label topsis3", Ui.Shown.Last());
            });
        }

        [Fact]
        public void CalendarShowsAMonthCalendar()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "تقویمToolStripMenuItem");
                Assert.StartsWith("Form4: MonthCalendar", Ui.Shown.Last());
            });
        }

        [Fact]
        public void CalculatorStartsTheCalculator()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "ماشینحسابToolStripMenuItem");
                // Mono names a process by its path here, so GetProcessesByName finds nothing.
                Func<Process[]> calculators = () => Process.GetProcesses().Where(p => Path.GetFileName(p.ProcessName) == "xcalc").ToArray();
                // The calculator runs as a separate process, so the test waits up to Pump's 20
                // seconds for it to appear.
                Ui.Pump(() => calculators().Any());
                // Each calculator found is killed, so none outlive the test.
                foreach (Process calculator in calculators())
                {
                    calculator.Kill();
                }
            });
        }

        [Fact]
        public void ReportShowsTheAddress()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "گزارشاشکالToolStripMenuItem");
                // The report message holds the contact address.
                Assert.Contains("support@decision-tools.example", Ui.Shown.Last());
            });
        }

        [Fact]
        public void HelpLinksOpenTheSite()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                // Mono cannot open a web address (see README), so reaching Process.Start throws.
                Assert.Throws<Win32Exception>(() => Ui.Click(form, "تاپسیسچیستToolStripMenuItem"));
                Assert.Throws<Win32Exception>(() => Ui.Click(form, "سایتToolStripMenuItem"));
            });
        }

        [Fact]
        public void BuyInTrialShowsThePurchaseNoticeThenThePage()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                // In trial the purchase notice, Form5, is shown and answered first; then opening
                // the page throws.
                Assert.Throws<Win32Exception>(() => Ui.Click(form, "خریدنرمافزارToolStripMenuItem"));
                Assert.StartsWith("Form5: ", Ui.Shown.Last());
            });
        }

        [Fact]
        public void ActivateButtonInTrialShowsTheNotice()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "button10");
                // The activate button shows the Form2 notice again, its second appearance after
                // the one from Start.
                Assert.Equal(2, Ui.Shown.Count(s => s.StartsWith("Form2: ")));
            });
        }
    }
}
