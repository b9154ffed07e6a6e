/*
 * Checks the matrix editor on Form1's panel1. It covers building the grid from the two count
 * boxes, adding and removing alternatives and criteria, changing the box width, moving focus with
 * Enter, and resetting. Boxes are found by name, with rows and columns numbered from 9, so tb9-9
 * is the first cell. tbsoton and tbsatr plus a number hold the alternative and criterion names,
 * tbv the weights, and chk plus a number counted from 1 the cost boxes. Count and Cells tally
 * these controls on the panel, and the trial limit caps how far the grid can grow.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace topsis3.Tests
{
    /// <summary>The matrix editor (jobs 2-6 and 12-14) and the rules it rests on.</summary>
    public class MatrixTests
    {
        /// <summary>
        /// The trial's refusal text, which names its limit on rows and columns.
        /// </summary>
        const string Activate = "لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد";
        /// <summary>
        /// Shown when an edit button is used before a grid exists.
        /// </summary>
        const string NoMatrix = "لطفا ابتدا ماتریس مورد نظر را بسازید ";

        static int Count(Form1 form, string prefix)
        {
            // Counts panel1's controls whose name starts with the prefix; "tb" alone matches every
            // kind of box, not only cells.
            return Ui.Get<Panel>(form, "panel1").Controls.Cast<Control>().Count(c => c.Name.StartsWith(prefix));
        }

        static int Cells(Form1 form)
        {
            // A cell's name has a digit right after "tb", which leaves out tbsoton, tbsatr, tbv
            // and the other lettered boxes.
            return Ui.Get<Panel>(form, "panel1").Controls.Cast<Control>().Count(c => c.Name.StartsWith("tb") && char.IsDigit(c.Name[2]));
        }

        [Fact]
        public void BuildPlacesEveryBoxInItsColumnAndRow()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Build(form, 3, 3);
                // An empty prefix stands for Cells: three name boxes, three criterion boxes, three
                // weights, three cost boxes and nine cells.
                Assert.Equal(new[] { 3, 3, 3, 3, 9 }, new[] { "tbsoton", "tbsatr", "tbv", "chk", "" }.Select(p => p == "" ? Cells(form) : Count(form, p)));
                for (int j = 9; j <= 11; j++)
                {
                    int left = Ui.Get<Control>(form, "tbv" + j).Left;
                    // Each criterion's name box sits in the same column as its weight box.
                    Assert.Equal(left, Ui.Get<Control>(form, "tbsatr" + j).Left);
                    // Cost boxes are numbered from 1, so column 9 goes with chk1.
                    CheckBox check = Ui.Get<CheckBox>(form, "chk" + (j - 8));
                    // The glyph stands at the checkbox's right end, inside its own column.
                    Assert.Equal(ContentAlignment.MiddleRight, check.CheckAlign);
                    // A right edge between 15 and 80 pixels past the column's left edge keeps the
                    // glyph within that column.
                    Assert.InRange(check.Right, left + 15, left + 80);
                    for (int i = 9; i <= 11; i++)
                    {
                        Control cell = Ui.Get<Control>(form, "tb" + i + "-" + j);
                        Assert.Equal(left, cell.Left);
                        // Each cell lines up with its alternative's name box.
                        Assert.Equal(Ui.Get<Control>(form, "tbsoton" + i).Top, cell.Top);
                    }
                }
                Assert.Equal("گزینه3", Ui.Text(form, "tbsoton11"));
                Assert.Equal("معیار3", Ui.Text(form, "tbsatr11"));
            });
        }

        [Fact]
        public void BuildRefusesBadCountsTheTrialLimitAndASecondMatrix()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                // An empty count, a letter and a count below 2 all give the same message.
                foreach (string count in new[] { "", "a", "1" })
                {
                    Ui.Type(form, "textBox1", count);
                    Ui.Type(form, "textBox2", "3");
                    Ui.Click(form, "button1");
                    Assert.Equal("تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید", Ui.Shown.Last());
                }
                Ui.Type(form, "textBox1", "3");
                Ui.Type(form, "textBox2", "5");
                Ui.Click(form, "button1");
                Assert.Equal(Activate, Ui.Shown.Last());
                // A refused build leaves no boxes at all.
                Assert.Equal(0, Count(form, "tb"));
                Ui.Build(form, 2, 2);
                // A second build on an existing grid is refused, and the 2 by 2 grid keeps its
                // four cells.
                Ui.Build(form, 2, 2);
                Assert.StartsWith("ماتریس قبلا ساخته شده است", Ui.Shown.Last());
                Assert.Equal(4, Cells(form));
            });
        }

        [Fact]
        public void AddAlternativeAddsARowUnderTheLastUpToTheTrialLimit()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                // button5 and the add-alternative menu item both add rows; before a build, button5
                // only warns.
                Ui.Click(form, "button5");
                Assert.Equal(NoMatrix, Ui.Shown.Last());
                Ui.Build(form, 4, 2);
                Ui.Click(form, "اضافهکردنگزینهToolStripMenuItem");
                Assert.Equal("5", Ui.Text(form, "textBox1"));
                // The new row sits 25 pixels below the last one.
                Assert.Equal(Ui.Get<Control>(form, "tbsoton12").Top + 25, Ui.Get<Control>(form, "tbsoton13").Top);
                Assert.Equal("گزینه5", Ui.Text(form, "tbsoton13"));
                // New cells take their column's left edge and the new row's top.
                Assert.Equal(Ui.Get<Control>(form, "tb9-10").Left, Ui.Get<Control>(form, "tb13-10").Left);
                Assert.Equal(Ui.Get<Control>(form, "tbsoton13").Top, Ui.Get<Control>(form, "tb13-10").Top);
                // A sixth alternative goes past the trial limit, so no tbsoton14 appears.
                Ui.Click(form, "button5");
                Assert.Equal(Activate, Ui.Shown.Last());
                Assert.Null(Ui.Get<Control>(form, "tbsoton14"));
            });
        }

        [Fact]
        public void AddCriterionAddsAColumnUpToTheTrialLimit()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "button4");
                Assert.Equal(NoMatrix, Ui.Shown.Last());
                Ui.Build(form, 2, 4);
                Ui.Click(form, "اضافهکردنمعیارToolStripMenuItem");
                Assert.Equal("5", Ui.Text(form, "textBox2"));
                // Columns are 80 pixels apart, so the new criterion's column starts 80 pixels past
                // the fourth weight box.
                int left = Ui.Get<Control>(form, "tbv12").Left + 80;
                // The new weight box is filled with this value by default.
                Assert.Equal("0.11111", Ui.Text(form, "tbv13"));
                Assert.Equal(left, Ui.Get<Control>(form, "tbsatr13").Left);
                // The new cost box is placed one column to the right of the previous one and keeps
                // its glyph on the right.
                Assert.Equal(Ui.Get<Control>(form, "chk4").Left + 80, Ui.Get<Control>(form, "chk5").Left);
                Assert.Equal(ContentAlignment.MiddleRight, Ui.Get<CheckBox>(form, "chk5").CheckAlign);
                for (int i = 9; i <= 10; i++)
                {
                    // Every existing row gets a cell in the new column at that row's height.
                    Assert.Equal(left, Ui.Get<Control>(form, "tb" + i + "-13").Left);
                    Assert.Equal(Ui.Get<Control>(form, "tbsoton" + i).Top, Ui.Get<Control>(form, "tb" + i + "-13").Top);
                }
                // The trial limit refuses a sixth criterion.
                Ui.Click(form, "button4");
                Assert.Equal(Activate, Ui.Shown.Last());
                Assert.Null(Ui.Get<Control>(form, "tbv14"));
            });
        }

        [Fact]
        public void RemoveAlternativeTakesTheLastRowAndStopsAtTwo()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "button6");
                Assert.Equal(NoMatrix, Ui.Shown.Last());
                Ui.Build(form, 3, 2);
                Ui.Click(form, "حذفگزینهToolStripMenuItem");
                // Removing drops the last row, tbsoton11 and its tb11- cells, and lowers the count
                // to 2.
                Assert.Equal("2", Ui.Text(form, "textBox1"));
                Assert.Null(Ui.Get<Control>(form, "tbsoton11"));
                Assert.Equal(0, Count(form, "tb11-"));
                Ui.Click(form, "button6");
                // At two alternatives removal is refused, and the four cells remain.
                Assert.Equal("!مقدار سطر کمتر نمی شود! ", Ui.Shown.Last());
                Assert.Equal(4, Cells(form));
            });
        }

        [Fact]
        public void RemoveCriterionTakesTheLastColumnAndStopsAtTwo()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Click(form, "button7");
                Assert.Equal(NoMatrix, Ui.Shown.Last());
                Ui.Build(form, 2, 3);
                Ui.Click(form, "حذفمعیارToolStripMenuItem");
                Assert.Equal("2", Ui.Text(form, "textBox2"));
                // Removing a criterion takes away its name box, weight box, cost box and cells
                // together.
                Assert.Equal(new[] { 2, 2, 2, 4 }, new[] { "tbsatr", "tbv", "chk", "" }.Select(p => p == "" ? Cells(form) : Count(form, p)));
                Ui.Click(form, "button7");
                Assert.Equal("!مقدار ستون کمتر نمی شود! ", Ui.Shown.Last());
                // At two criteria the refusal leaves both cost boxes in place.
                Assert.Equal(2, Count(form, "chk"));
            });
        }

        [Fact]
        public void CellWidthChangesEveryBoxWithinFiftyToEighty()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Build(form, 2, 2);
                // textBox3 holds the current width; button8 widens every box by one pixel and
                // button9 narrows it.
                int width = int.Parse(Ui.Text(form, "textBox3"));
                Ui.Click(form, "button8");
                Assert.Equal((width + 1).ToString(), Ui.Text(form, "textBox3"));
                // Every TextBox on the panel, names and weights included, takes the new width.
                Assert.All(Ui.Get<Panel>(form, "panel1").Controls.OfType<TextBox>(), box => Assert.Equal(width + 1, box.Width));
                // Forty clicks cover more than the 30-pixel range, so the lower clamp of 50 is
                // reached.
                for (int i = 0; i < 40; i++)
                {
                    Ui.Click(form, "button9");
                }
                Assert.Equal("50", Ui.Text(form, "textBox3"));
                Assert.Equal(50, Ui.Get<Control>(form, "tb10-10").Width);
                // The same forty clicks upward stop at the upper clamp of 80.
                for (int i = 0; i < 40; i++)
                {
                    Ui.Click(form, "button8");
                }
                Assert.Equal("80", Ui.Text(form, "textBox3"));
                Assert.Equal(80, Ui.Get<Control>(form, "tbsoton10").Width);
            });
        }

        [Fact]
        public void EnterMovesTheFocusOn()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                foreach (string name in new[] { "textBox1", "tb9-9" })
                {
                    // The first pass uses a count box, which exists before any build; the cell
                    // needs a grid first.
                    if (name == "tb9-9")
                    {
                        Ui.Build(form, 2, 2);
                    }
                    Control box = Ui.Get<Control>(form, name);
                    box.Focus();
                    Assert.Same(box, form.ActiveControl);
                    KeyEventArgs enter = new KeyEventArgs(Keys.Return);
                    // OnKeyDown is protected, so it is called by reflection to deliver Return as a
                    // user's key press would.
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { enter });
                    // Handled set to true and a new active control show that the form treated
                    // Enter as a move to the next box.
                    Assert.True(enter.Handled);
                    Assert.NotSame(box, form.ActiveControl);
                }
            });
        }

        [Fact]
        public void ResetAsksAndYesClearsEverything()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                Ui.Build(form, 2, 2);
                // The first Yes/No box gets No, so the grid is kept.
                Ui.Replies.Enqueue(DialogResult.No);
                Ui.Click(form, "button3");
                Assert.Equal(4, Cells(form));
                // No reply is queued, so Ui answers Yes and the menu item clears the grid.
                Ui.Click(form, "جدیدToolStripMenuItem");
                Assert.Equal(0, Count(form, "tb") + Count(form, "chk"));
                // The count boxes are cleared too.
                Assert.Equal("", Ui.Text(form, "textBox1"));
                // After a reset a new build is accepted, so the already-built guard has been
                // lifted.
                Ui.Build(form, 2, 2);
                Assert.Equal(2, Count(form, "tbsoton"));
            });
        }
    }
}
