/*
 * Exports the final dominance matrix to a new, visible Excel worksheet once a matrix has been
 * built and the calculation has run. The two flags create_matris and calculation_done gate the export.
 * Alternative names are read from the text boxes named tbsoton9 upward and used as both row and
 * column headers. The cells in between are filled from dominance_matrix, with a dash on the diagonal. Any
 * failure along the way is reported in message boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace topsis3
{
    public partial class Form1 : Form
    {
        private void ماتریسچیرگینهاییToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both flags must be set, matrix built first and then calculated, or the export stops
            // with an error box before Excel is started.
            if (create_matris == false)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
                return;
            }
            if (calculation_done == false)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
                return;
            }
            try
            {
                // Bumps a persisted counter in the user settings on every export attempt that
                // passes the checks.
                Properties.Settings.Default.t_int_save = Properties.Settings.Default.t_int_save + 1;
                Properties.Settings.Default.Save();

                Excel.Application xlApp = new Excel.Application();
                xlApp.Workbooks.Add(Excel.XlSheetType.xlWorksheet);
                Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlApp.ActiveSheet;

                xlApp.Visible = true;

                xlWorkSheet.Cells[1, 1] = "چیرگی نهایی";
                xlWorkSheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Yellow);

                // Box numbers 9 to x+8 map to sheet positions 2 to x+1 (kj-7) and to dominance_matrix indices
                // 0 to x-1 (kj-9). For example, with x=3, kj=9 gives sheet position 2 and dominance_matrix
                // index 0.
                for (int kj = 9; kj <= x + 8; kj++)
                {
                    TextBox nameBox = Controls.Find("tbsoton" + kj, true).FirstOrDefault() as TextBox;
                    xlWorkSheet.Cells[1,kj-7] = nameBox.Text;
                    xlWorkSheet.Cells[1, kj-7].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Aqua);

                    // The same box labels both column kj-7 and row kj-7, so row and column headers
                    // line up.
                    xlWorkSheet.Cells[kj-7, 1] = nameBox.Text;
                    xlWorkSheet.Cells[kj-7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Aqua);

                    for (int ki = 9; ki <= x + 8; ki++)
                    {

                        if (ki == kj)
                        {
                            xlWorkSheet.Cells[ki-7, kj-7] = "-";
                        }
                        else
                        {
                            // ki picks the sheet row and the first dominance_matrix index, and kj picks the
                            // column and the second index.
                            xlWorkSheet.Cells[ki-7,kj-7] = dominance_matrix[ki-9,kj-9].ToString();
                        }
                        xlWorkSheet.Cells[ki - 7, kj - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Beige);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches every failure, including Excel failing to start, and adds a second box
                // saying Excel must be fully activated.
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
            }
        }
    }
}
