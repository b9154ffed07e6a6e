/*
 * Exports one of two option-by-option matrices, concordance or discordance, to a new visible Excel
 * workbook from a menu click. Both handlers first check a persisted settings value and counter,
 * and refuse with a message once the counter passes 4 unless the setting matches a fixed value. An
 * export that goes ahead raises the counter and saves it before Excel starts. The two handlers
 * then build the same grid: option names read from the tbsoton text boxes label row 1 and column
 * 1, and the field x sets how many options are written.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Exports concordance_matrix to a new Excel sheet, with option names as the row and column
        /// headers.
        /// </summary>
        private void ماتریسهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With t_int_save at 4 the export still runs and saves 5, so the next click stops here
            // unless tbs matches.
            if ((Properties.Settings.Default.tbs != "EL110") && Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
                return;
            }
            if ((Properties.Settings.Default.tbs == "EL110") || Properties.Settings.Default.t_int_save <= 4)
            {

                // The counter is incremented and persisted before any Excel work, so an export
                // that fails later still counts.
                Properties.Settings.Default.t_int_save++;
                Properties.Settings.Default.Save();


                Microsoft.Office.Interop.Excel.Application ExcelApp = new Microsoft.Office.Interop.Excel.Application();
                ExcelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);

                var worksheet = ExcelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
                ExcelApp.Visible = true;
                worksheet.Cells[1, 1] = "ماتریس هماهنگی";
                worksheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                // Text boxes tbsoton9 through tbsoton(x+8) give the option names. Subtracting 7
                // places option i in sheet row and column i-7. For example, x=3 gives i of 9..11,
                // which fill sheet rows and columns 2..4, leaving cell (1,1) for the title.
                for (int i = 9; i <= x + 8; i++)
                {
                    // The search is recursive, so the box is found even inside nested containers.
                    TextBox textbox = Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                    worksheet.Cells[1, i - 7] = textbox.Text;
                    worksheet.Cells[1, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                    worksheet.Cells[i - 7, 1] = textbox.Text;
                    worksheet.Cells[i - 7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                    for (int j = 9; j <= x + 8; j++)
                    {
                        // Diagonal cells compare an option with itself, so they get a dash and the
                        // matrix is not read there.
                        if (j == i)
                        {
                            worksheet.Cells[j - 7, i - 7] = "-";
                        }
                        else
                        {
                            // Sheet row j and column i take concordance_matrix[j-9, i-9], so the matrix's first
                            // index maps to the sheet row.
                            worksheet.Cells[j - 7, i - 7] = concordance_matrix[j - 9, i - 9].ToString();
                        }
                        // The Beige fill covers the whole data block, diagonal included.
                        worksheet.Cells[j - 7, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
                    }
                }
            }
        }

        /// <summary>
        /// Same layout and export limit as the concordance export, but filled from discordance_matrix.
        /// </summary>
        private void ماتریسناهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same gate as the concordance export, and both exports share the counter.
            if ((Properties.Settings.Default.tbs != "EL110") && Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
                return;
            }
            if ((Properties.Settings.Default.tbs == "EL110") || Properties.Settings.Default.t_int_save <= 4)
            {

                Properties.Settings.Default.t_int_save++;
                Properties.Settings.Default.Save();

                Microsoft.Office.Interop.Excel.Application ExcelApp = new Microsoft.Office.Interop.Excel.Application();
                ExcelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);

                var worksheet = ExcelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
                ExcelApp.Visible = true;
                worksheet.Cells[1, 1] = "ماتریس نا هماهنگی";
                worksheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                // The loop runs the same x-driven range as the concordance export, so matrix
                // indices 0..x-1 map to sheet rows and columns 2..x+1.
                for (int i = 9; i <= x + 8; i++)
                {
                    TextBox textbox = Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                    worksheet.Cells[1, i - 7] = textbox.Text;
                    worksheet.Cells[1, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                    worksheet.Cells[i - 7, 1] = textbox.Text;
                    worksheet.Cells[i - 7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                    for (int j = 9; j <= x + 8; j++)
                    {
                        if (j == i)
                        {
                            worksheet.Cells[j - 7, i - 7] = "-";
                        }
                        else
                        {
                            // The value is written as its ToString text, so Excel receives a
                            // string rather than a number.
                            worksheet.Cells[j - 7, i - 7] = discordance_matrix[j - 9, i - 9].ToString();
                        }
                        worksheet.Cells[j - 7, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);

                    }
                }
            }
        }

    }
}
