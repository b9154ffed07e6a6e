/*
 * Lets the user remove the last row or column of a grid of text boxes that are created at run time
 * and found by name, prints that grid and a chart, runs a startup check, and routes menu items to
 * the grid methods. The methods share several pieces of state: the counts x and y, mirrored in
 * textBox1 and textBox2; the flags create_matris and calculation_done; and a naming scheme whose
 * indices start at 9. Removal reads the new count back from its text box before finding controls.
 * Printing is refused until the form check, create_matris and calculation_done all pass.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;
namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the last row only when create_matris is set and textBox1 holds a value above 2,
        /// so at least two rows always remain. Each pass of the loop removes the last row's cell in
        /// one column.
        /// </summary>
        void remove_satr()
        {
            if (create_matris == false)
            { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
            else if (int.Parse(textBox1.Text) <= 2)
            { MessageBox.Show("!مقدار سطر کمتر نمی شود! ", "خطا"); }
            else
            {
                // The count is lowered before the loop so that last_index below points at the row being
                // removed rather than one past it.
                textBox1.Text = (x-1).ToString();
                x = int.Parse(textBox1.Text);
                progressBar1.Visible = true ;

                for (Int32 i = 9; i <= (y+8); i++)
                {
                    // Grid cells are named with indices offset by 9, so rows run from 9 to x+8.
                    // After the decrement, last_index = new x + 9 is the old last row. For example, if x
                    // was 5, rows were 9..13, x becomes 4 and last_index = 13, so row 13 is removed.
                    Int32 last_index = (int.Parse(textBox1.Text))+9;
                    // Controls.Find with true searches nested containers, so the boxes are found
                    // inside panel1 and panel2 by name alone.
                    var cell_box = Controls.Find("tb" + last_index + "-" + i, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Remove(cell_box);
                    cell_box?.Dispose();
                    // The name and panel2 boxes do not depend on i, so only the first pass finds
                    // them. On later passes Find gives null and the ?. skips Dispose.
                    var name_box = Controls.Find("tbsoton" + last_index, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Remove(name_box);
                    name_box?.Dispose();
                    var score_slot = Controls.Find("tbnr" + last_index, true).FirstOrDefault() as TextBox;
                    panel2.Controls.Remove(score_slot);
                    score_slot?.Dispose();
                    var name_slot = Controls.Find("tbnnn" + last_index, true).FirstOrDefault() as TextBox;
                    panel2.Controls.Remove(name_slot);
                    name_slot?.Dispose();
                    // With y = 3 the bar reads 9*100/11 = 81 on the first pass and reaches 100
                    // when i equals y+8.
                    progressBar1.Value = ((i * 100) / (y + 8));
                }
            }
            // This runs after the error branches too, so the bar never stays visible.
            progressBar1.Visible = false ;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }

        private void button7_Click(object sender, EventArgs e)
        {
            remove_soton();
        }
      
        /// <summary>
        /// Mirrors remove_satr for columns. It is guarded by textBox2, and each pass over a row
        /// index removes that row's cell in the last column.
        /// </summary>
        void remove_soton()
        {
            if (create_matris == false)
            { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
            else if (int.Parse(textBox2.Text) <= 2)
            { MessageBox.Show("!مقدار ستون کمتر نمی شود! ", "خطا"); }
            else
            {
                // Same pattern as removing a row. y is lowered first, so last_index = new y + 9 names the
                // old last column.
                textBox2.Text = (y-1).ToString();
                y = int.Parse(textBox2.Text);
                progressBar1.Visible = true; 
                for (Int32 i = 9; i <= (x + 8); i++)
                {
                    Int32 last_index = (int.Parse(textBox2.Text)) + 9;
                    var cell_box = Controls.Find("tb" + i + "-" + last_index, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Remove(cell_box);
                    cell_box?.Dispose();
                    // The column's header, weight box and checkbox do not depend on i, so they are
                    // removed on the first pass only.
                    var name_box = Controls.Find("tbsatr" + last_index, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Remove(name_box);
                    name_box?.Dispose();
                    var weight_box = Controls.Find("tbv" + last_index, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Remove(weight_box);
                    weight_box?.Dispose();
                    // Checkboxes are numbered with an offset of 1, not 9. With new y = 3, last_index = 12
                    // and this removes chk4.
                    var direction_box = Controls.Find("chk" +(last_index-8), true).FirstOrDefault() as CheckBox;
                    panel1.Controls.Remove(direction_box);
                    direction_box?.Dispose();
                    // Same progress formula as rows, scaled by x+8 because this loop runs over row
                    // indices.
                    progressBar1.Value = ((i * 100) / (x + 8));
                }
            }
            progressBar1.Visible = false;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
                
        }

      
        /// <summary>
        /// Sets the starting UI state, then compares characters of the setting tb2 with a value
        /// read from the current user's registry. The result of the comparison decides whether to
        /// hide button10 or to show Form2.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            textBox4.Text = " برای شروع تعداد گزینه و تعداد معیار را وارد و روی دکمه ساخت ماتریس کلیک نمایید. ";
            comboBox1.Enabled = false;
            radioButton2.Checked = true;
            radioButton3.Checked = true;
            progressBar1.Visible = false;
            textBox3.Text = cell_width.ToString();

            string s1 = topsis3.Properties.Settings.Default.tb2;
            string test = "sdfasdgabsdkgbaasdfsdaf";
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\bt\\el");
            // The null check on rk comes first and short-circuits, so GetValue is never called on
            // a missing key.
            if (rk == null || rk.GetValue("EL110") == null)
            {
                topsis3.Properties.Settings.Default.tbs = "sadvfj";
                Form2 f2 = new Form2();
                // The main form is hidden before ShowDialog, which blocks until Form2 closes.
                Hide();
                f2.ShowDialog();
            }
            else
            {
                test = rk.GetValue("EL110").ToString();
                // Needs s1 to start with "F" and three character pairs to match: s1[1] with
                // test[5], s1[2] with test[16] and s1[18] with test[17]. Substring needs s1 to
                // have at least 19 characters and test at least 18.
                if ((s1.Substring(0, 1) == "F") && (s1.Substring(1, 1) == test.Substring(5, 1)) &&
                     (s1.Substring(2, 1) == test.Substring(16, 1)) && (s1.Substring(18, 1) == test.Substring(17, 1)))
                {
                    button10.Visible = false;
                }
                else
                {

                    // The mismatch path sets tbs to a different string from the missing-value
                    // path, but both show Form2.
                    topsis3.Properties.Settings.Default.tbs = "kasdfkjas";
                    Form2 f2 = new Form2();
                    Hide();
                    f2.ShowDialog();
                }
                
            }
        }

        /// <summary>
        /// Draws one page at fixed coordinates. Horizontal positions come from -500 + i*70, so
        /// index 9 lands at 130 and index 10 at 200. Vertical rows come from 242 + j*25, so index 9
        /// lands at 467. Any exception raised while drawing is caught and shown in a message box.
        /// </summary>
        private void PrintDocumentOnPrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                e.Graphics.DrawString("تعداد گزینه", textBox1.Font, Brushes.Black, 65, 25);
                e.Graphics.DrawString(textBox1.Text, textBox1.Font, Brushes.Black, 85, 55);
                e.Graphics.DrawString("تعداد شاخص", textBox1.Font, Brushes.Black, 150, 25);
                e.Graphics.DrawString(textBox2.Text, textBox2.Font, Brushes.Black, 170, 55);
                e.Graphics.DrawString("نتیجه", textBox1.Font, Brushes.Black, 65, 115);
                e.Graphics.DrawString("وزن ها", textBox1.Font, Brushes.Black, 65, 405);
                // The tbnnn and tbnr values for each row index are laid out across the page at
                // heights 105 and 125.
                for (Int32 i = 9; i <= (x + 8); i++)
                {
                    var tb1 = Controls.Find("tbnnn" + i, true).FirstOrDefault() as TextBox;
                    e.Graphics.DrawString(tb1.Text, textBox2.Font, Brushes.Black, -500 + (i * 70), 105);
                }
                for (Int32 i = 9; i <= (x + 8); i++)
                {
                    var tb1 = Controls.Find("tbnr" + i, true).FirstOrDefault() as TextBox;
                    e.Graphics.DrawString(tb1.Text, textBox2.Font, Brushes.Black, -500 + i * 70, 125); 
                }
                 for (Int32 i = 9; i <= (x + 8); i++)
                {
                    // Row names go down the left edge at x = 60, using the same heights as the
                    // matrix rows drawn below.
                    var tb1 = Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                    e.Graphics.DrawString(tb1.Text, textBox2.Font, Brushes.Black, 60, 242 + i * 25);
                }
                // Weights and column headers use column indices, drawn at heights 405 and 422.
                for (Int32 i = 9; i <= (y + 8); i++)
                {
                    var tb1 = Controls.Find("tbv"+i, true).FirstOrDefault() as TextBox;
                    e.Graphics.DrawString(tb1.Text, textBox2.Font, Brushes.Black, -500 + i * 70, 405);
                }
                for (Int32 i = 9; i <= (y + 8); i++)
                {
                    var tb1 = Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                    e.Graphics.DrawString(tb1.Text, textBox2.Font, Brushes.Black, -500 + i * 70, 422);
                }
                // The outer index picks the horizontal position and the inner one the vertical, so
                // each cell sits under its column header and beside its row name.
                for (Int32 i = 9; i <= (y + 8); i++)
                {
                    for (Int32 j = 9; j <= (x + 8); j++)
                    {
                        var tb1 = Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                        e.Graphics.DrawString(tb1.Text, textBox2.Font, Brushes.Black, -500 + i * 70, 242 + j * 25);
                    }
                }
                //end of show data on printsheet




                //show chart on printsheet

                chart1.Printing.PrintPaint(e.Graphics, new Rectangle(200, 160, chart1.Width, chart1.Height));



                //end of show chart on printsheet
            }
            catch (Exception k)
            {

                // Drawing stops at the first failure, so part of the page may already have been
                // drawn.
                MessageBox.Show("پیغام خطا: " + k.Message);
            }
        }

        /// <summary>
        /// Each guard returns after its message, checked in this order: tbs must equal "EL110",
        /// then create_matris, then calculation_done.
        /// </summary>
        private void چToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.tbs != "EL110")
            { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");return ; }
               

            if (create_matris == false)
            { MessageBox.Show(" ماتریس ساخته نشده است", "خطا"); return; }
            if (calculation_done == false)
            { MessageBox.Show(" محاسبه انجام نشده است", "خطا"); return; }

                // The y > 10 check only warns and does not stop printing.
                if(y>10)
                { MessageBox.Show("برای معیار های بالای 10 مورد، بهتر است بعد از ذخیره در اکسل، از داخل اکسل پرینت شود");}

                if (printDialog1.ShowDialog() == DialogResult.OK)
                {//Using PrintDocument class to fill the paper
                    // Print raises PrintPage once. The handler never sets HasMorePages, so output
                    // is a single page.
                    PrintDocument pd = new PrintDocument();
                    //Adding event handler to the document
                    pd.PrintPage += new PrintPageEventHandler(PrintDocumentOnPrintPage);
                    //Set the printer settings choosed by user
                    pd.PrinterSettings = printDialog1.PrinterSettings;
                    //finally print the document
                    pd.Print();
                }
 

           
        }

        /// <summary>
        /// Empty handler that does nothing.
        /// </summary>
        private void شروعمجددToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// These menu handlers only forward to the add and remove methods, so the guards inside
        /// those methods apply here too.
        /// </summary>
        private void اضافهکردنگزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new_satr();
        }

        private void اضافهکردنمعیارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new_soton();
        }

        private void حذفگزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remove_satr();
        }

        private void حذفمعیارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remove_soton();
        }

     
    }
}
