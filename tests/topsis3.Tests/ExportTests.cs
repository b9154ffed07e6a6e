/*
 * Exercises the export menus after the shared calculation. Each Excel export opens a window named
 * Excel whose grid Ui.Sheet reads back. The Word export writes a .docx that the test opens with
 * the Open XML SDK, and open and print are refused while the program runs as a trial. The counter
 * t_int_save, kept in the program's user settings, counts trial exports and is shared across
 * tests. That is why Calculated resets it to 0 and tests that raise it put it back. AssertCells
 * compares cells given as "row,column=value" pairs separated by semicolons.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace topsis3.Tests
{
    /// <summary>
    /// The exports to Excel and Word, and the licence-gated open and print (jobs 15-25), after
    /// the calculation of CalculationTests.Matrix.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// The message shown when a trial user tries a gated action.
        /// </summary>
        const string Activate = "لطفا ابتدا برنامه را فعال نمایید";

        static Form1 Calculated()
        {
            // Clearing the counter first keeps exports from earlier tests from reaching the trial
            // limit of five.
            Ui.Settings()["t_int_save"] = 0;
            return CalculationTests.Calculated();
        }

        static void AssertCells(DataGridView sheet, string cells)
        {
            // A value holding a semicolon would split this list, so expected values must avoid
            // one.
            foreach (string cell in cells.Split(';'))
            {
                // Only the part before the first '=' is the place; the rest stays inside cell and
                // is compared whole.
                string[] place = cell.Split('=')[0].Split(',');
                // Rebuilding the full "row,column=value" string makes a failure show which cell
                // differed, not just two bare values.
                Assert.Equal(cell, place[0] + "," + place[1] + "=" + Ui.Cell(sheet, int.Parse(place[0]), int.Parse(place[1])));
            }
        }

        [Fact]
        public void ExportAllWritesTheLayoutThatOpenReadsBack()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                Ui.Click(form, "ذخیرهToolStripMenuItem");
                DataGridView sheet = Ui.Sheet();
                // Rows 4 and 5 are the ranking (names, then counts 2, 1, 0) and row 7 the weights.
                // Row 8 holds the cost flags with criterion 2 marked, and rows 10 to 12 the
                // decision matrix under the criterion names of row 9.
                AssertCells(sheet, "1,1=تعداد گزینه ها;2,1=3;2,2=2;4,2=گزینه2;4,4=گزینه3;5,2=2;5,3=1;5,4=0;"
                    + "7,2=0.6;7,3=0.4;8,2=خیر;8,3=بله;9,2=معیار1;10,1=گزینه1;10,2=3;10,3=4;12,1=گزینه3;12,2=0;12,3=5");
                // Rows and Cells count from 0, so this is Excel cell 5,2: the top count, which is
                // highlighted.
                Assert.Equal(System.Drawing.Color.GreenYellow.ToArgb(), sheet.Rows[4].Cells[1].Style.BackColor.ToArgb());
            });
        }

        /// <summary>
        /// Rows and columns 2 to 4 are alternatives 1 to 3. The concordance of a pair is the sum of
        /// the weights of its concordant criteria, and the final dominance cell is the product of
        /// the two boolean cells.
        /// </summary>
        [Theory]
        [InlineData("ماتریسنرمالشدهToolStripMenuItem", "1,1=ماتریس نرمال شده;1,2=معیار1;2,1=گزینه1;2,2=0.6;3,2=0.8;4,2=0;2,3=0.56568542")]
        [InlineData("ماتریسوزینToolStripMenuItem", "1,1=ماتریس وزین;1,3=معیار2;2,2=0.36;3,2=0.48;4,2=0")]
        [InlineData("ماتریسهماهنگیToolStripMenuItem", "1,1=ماتریس هماهنگی;1,3=گزینه2;3,1=گزینه2;2,2=-;3,2=1;2,3=0;2,4=1;4,2=0;3,4=1")]
        [InlineData("ماتریسناهماهنگیToolStripMenuItem", "1,1=ماتریس نا هماهنگی;3,3=-;3,2=0;2,3=1;2,4=0;4,2=1;4,3=1")]
        [InlineData("ماتریسبولینیهماهنگیToolStripMenuItem", "1,1=بولینی هماهنگی;4,4=-;3,2=1;2,3=0;2,4=1;4,2=0")]
        [InlineData("ماتریسبولینیناهماهنگیToolStripMenuItem", "1,1=بولینی ناهماهنگی;3,2=1;2,3=0;2,4=1;4,3=0")]
        [InlineData("ماتریسچیرگینهاییToolStripMenuItem", "1,1=چیرگی نهایی;1,4=گزینه3;2,2=-;3,2=1;3,4=1;2,4=1;2,3=0;4,2=0;4,3=0")]
        public void ExportMatrixWritesItBetweenTheNames(string menu, string cells)
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                Ui.Click(form, menu);
                AssertCells(Ui.Sheet(), cells);
                // Each of these exports adds one to the trial counter, taking it from 0 to 1.
                Assert.Equal(1, Ui.Settings()["t_int_save"]);
            });
        }

        [Fact]
        public void WordReportHoldsTheNineStepsWithTheirTables()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                Ui.FileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".docx");
                Ui.Click(form, "ذخیرهدروردToolStripMenuItem");
                Assert.Equal("فایل ورد در محل مورد نظر با موفقیت ذخیره گردید", Ui.Shown.Last());
                using (WordprocessingDocument document = WordprocessingDocument.Open(Ui.FileName, false))
                {
                    Body body = document.MainDocumentPart.Document.Body;
                    // Each body element becomes T for a table, H for a paragraph with text and
                    // nothing for an empty paragraph, so spacing paragraphs do not affect the
                    // order.
                    string order = string.Concat(body.ChildElements.Select(e => e is Table ? "T" : e.InnerText == "" ? "" : "H"));
                    Assert.Equal(string.Concat(Enumerable.Repeat("HT", 9)), order);
                    Paragraph[] headings = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1").ToArray();
                    Assert.Equal(9, headings.Length);
                    Assert.Equal("گام اول: ایجاد ماتریس تصمیم گیری", headings[0].InnerText);
                    Assert.Equal("گام آخر: محاسبه تعداد چیرگی", headings[8].InnerText);
                    Table[] tables = body.Elements<Table>().ToArray();
                    // Each table row becomes an array of its cell texts.
                    string[][] decision = tables[0].Elements<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToArray()).ToArray();
                    Assert.Equal(new[] { "ماتریس", "معیار1", "معیار2" }, decision[0]);
                    Assert.Equal(new[] { "گزینه1", "3", "4" }, decision[1]);
                    // This row marks each criterion as positive or negative, and criterion 2 is
                    // the cost.
                    Assert.Equal(new[] { "نوع شاخص", "مثبت", "منفی" }, decision[4]);
                    Assert.Equal(new[] { "وزن شاخص", "0.6", "0.4" }, decision[5]);
                    // The fourth table's third row, second cell holds 1, the value for alternative
                    // 2 against alternative 1.
                    Assert.Equal("1", tables[3].Elements<TableRow>().ElementAt(2).Elements<TableCell>().ElementAt(1).InnerText);
                    // The last table's first data row is the top-ranked alternative with its
                    // count.
                    Assert.Equal(new[] { "گزینه2", "2" }, tables[8].Elements<TableRow>().ElementAt(1).Elements<TableCell>().Select(c => c.InnerText));
                }
                // The file sits in the temp folder under a random name and is removed after the
                // checks.
                File.Delete(Ui.FileName);
            });
        }

        [Fact]
        public void TrialRefusesCountedExportsAfterFive()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                Ui.Settings()["t_int_save"] = 5;
                // These four menus are the counted exports, and each is refused once the counter
                // reaches 5.
                foreach (string menu in new[] { "ذخیرهToolStripMenuItem", "ماتریسهماهنگیToolStripMenuItem", "ماتریسناهماهنگیToolStripMenuItem", "ذخیرهدروردToolStripMenuItem" })
                {
                    Ui.Click(form, menu);
                    Assert.Equal(Activate, Ui.Shown.Last());
                }
                // A refused export opens no Excel window.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "Excel");
                // Refusals leave the counter at 5.
                Assert.Equal(5, Ui.Settings()["t_int_save"]);
                // The settings object is shared, so the counter is cleared for the tests that
                // follow.
                Ui.Settings()["t_int_save"] = 0;
            });
        }

        [Fact]
        public void ExportsThatNeedACalculationRefuseBeforeOne()
        {
            Ui.Run(() =>
            {
                Ui.Settings()["t_int_save"] = 0;
                Form1 form = Ui.Start();
                // Before any build, the dominance export reports that no matrix exists.
                Ui.Click(form, "ماتریسچیرگینهاییToolStripMenuItem");
                Assert.Equal(" ماتریس ساخته نشده است", Ui.Shown.Last());
                Ui.Enter(form, CalculationTests.Matrix, CalculationTests.Weights);
                foreach (string menu in new[] { "ماتریسنرمالشدهToolStripMenuItem", "ماتریسوزینToolStripMenuItem", "ماتریسبولینیهماهنگیToolStripMenuItem",
                    "ماتریسبولینیناهماهنگیToolStripMenuItem", "ماتریسچیرگینهاییToolStripMenuItem", "ذخیرهدروردToolStripMenuItem" })
                {
                    Ui.Click(form, menu);
                    // With a matrix but no calculation, each of these menus reports that the
                    // calculation has not been done.
                    Assert.Equal(" محاسبه انجام نشده است", Ui.Shown.Last());
                }
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "Excel");
            });
        }

        [Fact]
        public void OpenAndPrintAskForActivationInTrial()
        {
            Ui.Run(() =>
            {
                Form1 form = Calculated();
                Ui.Click(form, "بازکردنToolStripMenuItem");
                Ui.Click(form, "چToolStripMenuItem");
                // Skip(1) passes over the activation notice from Start, which leaves one refusal
                // from open and one from print.
                Assert.Equal(new[] { Activate, Activate }, Ui.Shown.Skip(1));
                // Open was refused, so the current matrix still has 3 alternatives.
                Assert.Equal("3", Ui.Text(form, "textBox1"));
            });
        }
    }
}
