/*
 * Exports two result matrices from the form into a new Excel workbook, one menu handler per
 * matrix. Each handler checks the create_matris and calculation_done flags, increments and saves a
 * settings counter, then starts Excel through COM interop and fills the active sheet. The sheet
 * layout comes from the i and j loop indices: criterion labels go across row 1, alternative labels
 * go down column 1, and values fill the grid. Values are read from a flat array that both handlers
 * consume in the same column-major order.
 */
namespace topsis3
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the sheet for normalized_values. Cell (1,1) holds the title, and each loop pass
        /// writes one value cell plus its row label.
        /// </summary>
        private void ماتریسنرمالشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flags are checked in order, so a missing matrix is reported before a missing
            // calculation, and nothing is exported unless both flags are set.
            if (!create_matris)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (!calculation_done)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }
            else
            {
                try
                {
                    // The counter is saved before Excel is created, so it goes up even if the
                    // export then fails.
                    Properties.Settings.Default.t_int_save++;
                    Properties.Settings.Default.Save();

                    var application = new Microsoft.Office.Interop.Excel.Application();
                    application.Workbooks.Add(XlSheetType.xlWorksheet);
                    var worksheet = (Worksheet)application.ActiveSheet;

                    // Excel is made visible before any cell is written, so a failure partway
                    // through leaves the partly filled workbook open in front of the user.
                    application.Visible = true;

                    worksheet.Cells[1, 1] = "ماتریس نرمال شده";
                    worksheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);

                    int valueIndex = 0;
                    // The textbox suffix i runs from 9 to y + 8, which maps to sheet column i - 7.
                    // For example, i = 9 lands in column 2, just right of the label column, and y
                    // = 0 writes only the title.
                    for (int i = 9; i <= y + 8; i++)
                    {
                        // Find searches nested containers. If the textbox is missing, criterionBox is null
                        // and the next line throws, which lands in the catch below.
                        var criterionBox = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as System.Windows.Forms.TextBox;

                        worksheet.Cells[1, i - 7] = criterionBox.Text;
                        worksheet.Cells[1, i - 7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);

                        for (int j = 9; j <= x + 8; j++)
                        {
                            // Consumes normalized_values column by column: the inner loop walks the x rows
                            // of one column before i moves on, so valueIndex = (i - 9) * x + (j - 9).
                            // With x = 3, the cell for i = 10, j = 9 reads normalized_values[3]. The array
                            // must be stored in that order and hold at least x * y values.
                            worksheet.Cells[j - 7, i - 7] = normalized_values[valueIndex].ToString();
                            worksheet.Cells[j - 7, i - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                            valueIndex++;

                            // Column 1 is filled from the tbsoton textboxes with the same j - 7
                            // row offset as the values. Each row label is rewritten on every
                            // column pass with the same text.
                            var alternativeBox = this.Controls.Find("tbsoton" + j, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                            worksheet.Cells[j - 7, 1] = alternativeBox.Text;
                            worksheet.Cells[j - 7, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a COM failure or a missing textbox, shows its
                    // message and then a second notice about Excel activation. The workbook stays
                    // as far as it got.
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                }

            }
        }
        /// <summary>
        /// Has the same guards, counter, layout and error handling as the normalized export, but
        /// with a different title and weighted_values as the source.
        /// </summary>
        private void ماتریسوزینToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!create_matris)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (!calculation_done)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }
            else
            {
                try
                {
                    Properties.Settings.Default.t_int_save++;
                    Properties.Settings.Default.Save();


                    var application = new Microsoft.Office.Interop.Excel.Application();
                    application.Workbooks.Add(XlSheetType.xlWorksheet);
                    var worksheet = (Worksheet)application.ActiveSheet;

                    application.Visible = true;

                    worksheet.Cells[1, 1] = "ماتریس وزین";
                    worksheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);

                    int valueIndex = 0;
                    // Shares the index mapping of the normalized export: column i - 7 and row j -
                    // 7, with valueIndex advancing once per cell.
                    for (int i = 9; i <= y + 8; i++)
                    {
                        var criterionBox = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as System.Windows.Forms.TextBox;

                        worksheet.Cells[1, i - 7] = criterionBox.Text;
                        worksheet.Cells[1, i - 7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);

                        for (int j = 9; j <= x + 8; j++)
                        {
                            // Same layout as the normalized export, read from weighted_values instead.
                            worksheet.Cells[j - 7, i - 7] = weighted_values[valueIndex].ToString();
                            worksheet.Cells[j - 7, i - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                            valueIndex++;

                            var alternativeBox = this.Controls.Find("tbsoton" + j, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                            worksheet.Cells[j - 7, 1] = alternativeBox.Text;
                            worksheet.Cells[j - 7, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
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
