/*
 * Exports two boolean matrices from the finished calculation, each to a new visible Excel
 * worksheet through Office Interop. Each handler first checks two form flags, then bumps and saves
 * a settings counter, and then writes a table. The first row and column of the table hold
 * alternative names read from text boxes, the diagonal holds a dash, and the off-diagonal cells
 * hold the matching matrix entry. The two handlers are identical except for the title cell and the
 * source array, concordance_flags or discordance_flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using topsis3.Properties;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace topsis3
{
    public partial class Form1 : Form
    {
        private void ماتریسبولینیهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The matrix must exist before the calculation result can, so the flags are checked in
            // that order and only the first unmet one is reported.
            if (!create_matris)
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
             else if (!calculation_done)
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");

            else
            {
                try
                {
                    // The counter is saved before Excel starts, so it still rises when the export
                    // later fails.
                    Settings.Default.t_int_save += 1;
                    Settings.Default.Save();
                    Excel.Application oXL;
                    Excel._Worksheet oSheet;

                    oXL = new Excel.Application();

                    oXL.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                    oSheet = (Excel._Worksheet)oXL.ActiveSheet;
                    // Excel is shown before the cells are written, so the sheet fills while the
                    // user watches; the instance is left open for the user.
                    oXL.Visible = true;
                    oSheet.Cells[1, 1] = "بولینی هماهنگی";
                    oSheet.Cells[1, 1].Interior.Color =
                     System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                    // i runs over the x name boxes, tbsoton9 to tbsotonx+8. Subtracting 7 shifts
                    // them past the header row and column, so with x = 3, i = 9..11 fills rows and
                    // columns 2..4.
                    for (int i = 9;i <= x + 8;i++) {
                      
                        // If a box with this name is missing, nameBox is null, and reading Text throws
                        // into the catch below.
                        var nameBox = Controls.Find("tbsoton" + i, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        oSheet.Cells[1, (i - 7)] = nameBox.Text;
                        oSheet.Cells[1, i - 7].Interior.Color =
                      System.Drawing.ColorTranslator.ToOle(Color.Aqua);
                        oSheet.Cells[i - 7, 1] = nameBox.Text;
                        oSheet.Cells[i - 7, 1].Interior.Color =
                       System.Drawing.ColorTranslator.ToOle(Color.Aqua);
                        // j selects the sheet row and i the column, so the matrix is read as [row,
                        // column]. For example, i = 10 and j = 9 writes concordance_flags[0,1] to cell (2,3).
                        for (int j = 9;  j <= x + 8;j++)
                        {
                           
                            if (j == i)
                                oSheet.Cells[j - 7, i - 7] = "-";
                            else
                                oSheet.Cells[j - 7, i - 7] = concordance_flags[j - 9, i - 9].ToString();
                            // Every table cell, diagonal included, gets the same fill.
                            oSheet.Cells[j - 7, i - 7].Interior.Color =
                         System.Drawing.ColorTranslator.ToOle(Color.Beige);

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during setup or writing ends up here. The raw message comes
                    // first, then a fixed note about Excel's activation state.
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");

                }
            }
        }

        private void ماتریسبولینیناهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!create_matris)
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            else if (!calculation_done)
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");

            else
            {
                try
                {
                    Settings.Default.t_int_save += 1;
                    Settings.Default.Save();
                    Excel.Application oXL;
                    Excel._Worksheet oSheet;

                    oXL = new Excel.Application();

                    // Mirrors the first handler's workbook setup. Only the title text and the
                    // array discordance_flags differ.
                    oXL.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                    oSheet = (Excel._Worksheet)oXL.ActiveSheet;
                    oXL.Visible = true;
                    oSheet.Cells[1, 1] = "بولینی ناهماهنگی";
                    oSheet.Cells[1, 1].Interior.Color =
                     System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                    for (int i = 9;i <= x + 8;i++) {
                      
                        var nameBox = Controls.Find("tbsoton" + i, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        oSheet.Cells[1, (i - 7)] = nameBox.Text;
                        oSheet.Cells[1, i - 7].Interior.Color =
                      System.Drawing.ColorTranslator.ToOle(Color.Aqua);
                        oSheet.Cells[i - 7, 1] = nameBox.Text;
                        oSheet.Cells[i - 7, 1].Interior.Color =
                       System.Drawing.ColorTranslator.ToOle(Color.Aqua);
                        for (int j = 9; j <= x + 8; j++)
                        {
                            
                            // As above, the diagonal gets a dash and is never read from discordance_flags, so
                            // the values stored there are ignored.
                            if (j == i)
                                oSheet.Cells[j - 7, i - 7] = "-";
                            else
                                oSheet.Cells[j - 7, i - 7] = discordance_flags[j - 9, i - 9].ToString();
                            oSheet.Cells[j - 7, i - 7].Interior.Color =
                         System.Drawing.ColorTranslator.ToOle(Color.Beige);

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");

                }
            }
        }
    }
}
