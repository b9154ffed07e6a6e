/*
 * Checks the program's calculation end to end. Each test types a decision matrix into Form1
 * through Ui and clicks the calculate button, then reads back the ranking row, the dominance
 * chart, the matrix views behind the combo box and the status and message texts. Most tests start
 * from Calculated, which ExportTests also uses, so the three-by-two Matrix with Weights and
 * criterion 2 as a cost is the shared case. Every body runs inside Ui.Run because the form's
 * controls live on the UI thread that Ui owns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace topsis3.Tests
{
    /// <summary>The calculation and its views (jobs 7-11) and the rules they rest on.</summary>
    public class CalculationTests
    {
        /// <summary>
        /// Alternative 2 (4, 3) is better than the others on both criteria, the second being a
        /// cost, and alternative 1 (3, 4) is better than alternative 3 (0, 5). So the concordance
        /// of those three pairs is 0.6 + 0.4 = 1 and of the others 0, with a mean of 3/6; the
        /// discordance of those pairs is 0 and of the others 1, with a mean of 3/6; and the
        /// dominance counts are 1, 2 and 0.
        /// </summary>
        public static readonly double[,] Matrix = { { 3, 4 }, { 4, 3 }, { 0, 5 } };
        /// <summary>
        /// The weights sum to 1, so a pair that wins on both criteria has a concordance of exactly
        /// 1.
        /// </summary>
        public static readonly double[] Weights = { 0.6, 0.4 };

        /// <summary>
        /// Builds and fills the grid with criterion 2 ticked as a cost, then presses calculate, so
        /// callers get a form with its results already in place.
        /// </summary>
        public static Form1 Calculated()
        {
            Form1 form = Ui.Start();
            Ui.Enter(form, Matrix, Weights, 2);
            Ui.Click(form, "button2");
            return form;
        }

        [Fact]
        public void CalculateRanksTheAlternativesByDominance()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                // The ranking slots are filled in descending count order, so alternative 2 with
                // count 2 comes first, while the chart below keeps input order.
                Assert.Equal(new[] { "گزینه2=2", "گزینه1=1", "گزینه3=0" }, Ui.Ranking(form));
                Assert.True(Ui.Get<ComboBox>(form, "comboBox1").Enabled);
                Assert.StartsWith("محاسبه با موفقیت انجام شد", Ui.Text(form, "textBox4"));
                // View 0 of the combo box is the decision matrix, so cell tb9-9 shows the typed 3
                // unchanged.
                Assert.Equal("3", Ui.Text(form, "tb9-9"));
                DataPointCollection points = Ui.Get<Chart>(form, "chart1").Series.Single().Points;
                Assert.Equal(new[] { "گزینه1 1", "گزینه2 2", "گزینه3 0" }, points.Select(p => p.AxisLabel + " " + p.YValues[0]));
            });
        }

        [Fact]
        public void RankingKeepsDescendingOrderAndGivesTiesToTheEarlier()
        {
            Ui.Run(() =>
            {
                // Each of alternatives 1 (1, 2) and 2 (2, 1) dominates only alternative 3 (1, 1).
                Form1 form = Ui.Start();
                Ui.Enter(form, new double[,] { { 1, 2 }, { 2, 1 }, { 1, 1 } }, new[] { 0.5, 0.5 });
                Ui.Click(form, "button2");
                // Both alternatives have count 1, and alternative 1 keeps the first slot because
                // it was entered first.
                Assert.Equal(new[] { "گزینه1=1", "گزینه2=1", "گزینه3=0" }, Ui.Ranking(form));
            });
        }

        [Fact]
        public void EntropyComputesTheWeightsAndTheRankingUsesThem()
        {
            Ui.Run(() =>
            {
                // Shares 1/4, 1/4, 1/2 and 1/6, 2/3, 1/6 have entropies 1.5 ln 2 / ln 3 and
                // (ln 6 / 3 + 2/3 ln 1.5) / ln 3, so diversities 0.053605 and 0.210310.
                Form1 form = Ui.Start();
                Ui.Enter(form, new double[,] { { 1, 1 }, { 1, 4 }, { 2, 1 } }, null);
                Ui.Click(form, "radioButton1");
                Ui.Click(form, "button2");
                // Each weight is a diversity over their sum: 0.053605 / 0.263915 = 0.203116 and
                // 0.210310 / 0.263915 = 0.796884.
                Assert.Equal("0.203116", Ui.Text(form, "tbv9"));
                Assert.Equal("0.796884", Ui.Text(form, "tbv10"));
                // The entropy weights leave the decision matrix as it was typed.
                Assert.Equal("4", Ui.Text(form, "tb10-10"));
                // No cost box is ticked in this case, so both criteria count as benefits, and the
                // counts 2, 1, 0 follow from the computed weights.
                Assert.Equal(new[] { "گزینه2=2", "گزینه3=1", "گزینه1=0" }, Ui.Ranking(form));
                // button12 explains the weighting method, and with entropy chosen its message is
                // checked word for word.
                Ui.Click(form, "button12");
                Assert.Equal("با استفاده از تکنیک انتروپی شانون وزن دهی به صورت خودکار انجام می شود.", Ui.Shown.Last());
            });
        }

        [Fact]
        public void ViewSwitchShowsTheDecisionNormalisedAndWeightedMatrix()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                ComboBox views = Ui.Get<ComboBox>(form, "comboBox1");
                views.SelectedIndex = 1;
                // Column 1 holds 3, 4 and 0, with norm sqrt(9 + 16 + 0) = 5, giving 0.6, 0.8 and
                // 0.
                Assert.Equal(new[] { "0.6", "0.8", "0" }, new[] { "tb9-9", "tb10-9", "tb11-9" }.Select(n => Ui.Text(form, n)));
                views.SelectedIndex = 2;
                // The weighted view multiplies the normalised column by its weight of 0.6, giving
                // 0.36, 0.48 and 0.
                Assert.Equal(new[] { "0.36", "0.48", "0" }, new[] { "tb9-9", "tb10-9", "tb11-9" }.Select(n => Ui.Text(form, n)));
                views.SelectedIndex = 0;
                // Going back to index 0 restores the typed values, so each switch repaints the
                // same cells from the chosen matrix.
                Assert.Equal(new[] { "3", "4", "0" }, new[] { "tb9-9", "tb10-9", "tb11-9" }.Select(n => Ui.Text(form, n)));
            });
        }

        [Fact]
        public void ChartShowsTheWeightsThenTheCountsAgain()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                Chart chart = Ui.Get<Chart>(form, "chart1");
                // radioButton4 switches the single series to the weights, labelled by criterion
                // name.
                Ui.Click(form, "radioButton4");
                Assert.Equal("نمودار مقایسه وزن ها", chart.Titles.Single().Text);
                Assert.Equal(new[] { "معیار1 0.6", "معیار2 0.4" }, chart.Series.Single().Points.Select(p => p.AxisLabel + " " + p.YValues[0]));
                Ui.Click(form, "radioButton3");
                Assert.Equal("نمودار مقایسه گزینه ها", chart.Titles.Single().Text);
                // Switching back rebuilds the counts in alternative order: 1, 2, 0.
                Assert.Equal(new double[] { 1, 2, 0 }, chart.Series.Single().Points.Select(p => p.YValues[0]));
            });
        }

        [Fact]
        public void SaveChartWritesAPngWhereTheUserChose()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                // Ui types this path into the save dialog and confirms it, so no user input is
                // needed.
                Ui.FileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
                Ui.Click(form, "button11");
                byte[] image = File.ReadAllBytes(Ui.FileName);
                // A PNG file begins with byte 0x89 followed by the letters PNG, so matching them
                // shows an image was written.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image.Take(4));
                File.Delete(Ui.FileName);
            });
        }

        [Fact]
        public void CalculateRefusesEmptyCellsEmptyWeightsAndNoMatrix()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                // Clicking calculate before any matrix exists only shows a message.
                Ui.Click(form, "button2");
                Assert.Equal("لطفا ابتدا ماتریس مورد نظر را بسازید و مقدار دهی نمایید", Ui.Shown.Last());
                Ui.Enter(form, Matrix, Weights);
                Ui.Type(form, "tb10-10", "");
                Ui.Click(form, "button2");
                // An empty cell raises two boxes in a row: the incomplete-matrix message and then
                // the decimal-input hint. That is why the first is the second-to-last entry.
                Assert.Equal("ماتریس تصمیم را تکمیل کنید", Ui.Shown[Ui.Shown.Count - 2]);
                Assert.StartsWith("در وارد کردن اعداد اعشاری دقت نمایید", Ui.Shown.Last());
                Ui.Type(form, "tb10-10", "3");
                // Refilling the cell first makes the missing weight the only fault left.
                Ui.Type(form, "tbv10", "");
                Ui.Click(form, "button2");
                Assert.Equal("وزن شاخص‌ها وارد نشده است", Ui.Shown.Last());
                // No ranking box tbnr9 exists and the view combo stays disabled, so neither
                // refusal produced results.
                Assert.Null(Ui.Get<Control>(form, "tbnr9"));
                Assert.False(Ui.Get<ComboBox>(form, "comboBox1").Enabled);
            });
        }
    }
}
