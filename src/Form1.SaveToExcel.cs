/*
 * Writes the form's decision data into a new, visible Excel worksheet when the save menu item is
 * clicked, after checking a saved activation value and a persisted export counter. The handler
 * raises and saves the counter, starts Excel through COM and writes fixed labels. It then finds
 * the form's controls by composed names: one loop over criterion columns fills flags, weights,
 * headers and matrix cells, and a second loop over option rows fills row labels and, only when
 * calculation_done is set, two result rows. Any exception, including a missing control, is reported in
 * message boxes.
 */
using System.Linq;

namespace topsis3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void ذخیرهToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Exports are refused only when tbs differs from "EL110" and t_int_save is already 5
            // or more. The else-if tests the exact negation, so exactly one branch runs.
            if (topsis3.Properties.Settings.Default.tbs != "EL110" && topsis3.Properties.Settings.Default.t_int_save > 4)
            {
                System.Windows.Forms.MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else if (topsis3.Properties.Settings.Default.tbs == "EL110" || !(topsis3.Properties.Settings.Default.t_int_save > 4))
            {
                try
                {
                    // The counter is raised and persisted before Excel is started, so an export
                    // that fails later still counts toward the limit.
                    topsis3.Properties.Settings.Default.t_int_save++;
                    topsis3.Properties.Settings.Default.Save();
                    // Creates the Excel application, as the other exports do. If creation
                    // fails, the exception goes to the catch below.
                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    excelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                    Microsoft.Office.Interop.Excel.Worksheet
                      Excel_Sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
                    // Making Excel visible here, before any cells are written, lets the user watch
                    // the sheet fill in.
                    excelApp.Visible = true;
                    // row - column
                    Excel_Sheet.Cells[1, 1] = "تعداد گزینه ها";
                    Excel_Sheet.Cells[1, 2] = "تعداد شاخص ها";
                    // x and y are written as they are, and they also bound the row and column
                    // loops below.
                    Excel_Sheet.Cells[2, 1] = x;
                    Excel_Sheet.Cells[2, 2] = y;

                    Excel_Sheet.Cells[4, 1] = "نام";
                    Excel_Sheet.Cells[5, 1] = "تعداد چیرگی";
                    Excel_Sheet.Cells[7, 1] = "وزن ها";
                    Excel_Sheet.Cells[8, 1] = "شاخص نامساعد؟";

                    Excel_Sheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.AliceBlue);
                    Excel_Sheet.Cells[1, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.AliceBlue);
                    Excel_Sheet.Cells[2, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                    Excel_Sheet.Cells[2, 2].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                    Excel_Sheet.Cells[4, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                    Excel_Sheet.Cells[5, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                    Excel_Sheet.Cells[7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);
                    Excel_Sheet.Cells[8, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Silver);



                    // Each k maps to sheet column k - 7. For y = 3, k runs 9, 10, 11 and fills
                    // columns 2 to 4 from chk1 to chk3 and tbv9 to tbv11. The checkbox name uses k
                    // - 8, while the text box names use k itself.
                    for (int k = 9; k <= y + 8; k++)
                    {
                        // FirstOrDefault returns null when no control has that name, so the
                        // Checked access then throws and the catch reports it.
                        System.Windows.Forms.CheckBox directionBox = (System.Windows.Forms.CheckBox)this.Controls.Find("chk" + (k - 8), true).FirstOrDefault();
                        if (directionBox.Checked)
                        {
                            Excel_Sheet.Cells[8, k - 7] = "بله";
                        }
                        else Excel_Sheet.Cells[8, k - 7] = "خیر";

                        Excel_Sheet.Cells[8, k - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);

                        System.Windows.Forms.TextBox weightBox = (System.Windows.Forms.TextBox)this.Controls.Find("tbv" + (k), true).FirstOrDefault();
                        Excel_Sheet.Cells[7, k - 7] = weightBox.Text;
                        Excel_Sheet.Cells[7, k - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);

                        System.Windows.Forms.TextBox nameBox = (System.Windows.Forms.TextBox)this.Controls.Find("tbsatr" + (k), true).FirstOrDefault();
                        // Row 9 holds the criterion headers, which is why the matrix starts one
                        // row lower.
                        Excel_Sheet.Cells[9, k - 7] = nameBox.Text;
                        Excel_Sheet.Cells[9, k - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                        for (int i = 9; i <= x + 8; i++)
                        {
                            // Text box tb{i}-{k} goes to row i + 1, column k - 7. For example,
                            // tb9-10 lands at row 10, column 3, just under the header row.
                            System.Windows.Forms.TextBox cellBox = (System.Windows.Forms.TextBox)this.Controls.Find("tb" + i + "-" + (k), true).FirstOrDefault();
                            Excel_Sheet.Cells[i + 1, k - 7] = cellBox.Text;
                            Excel_Sheet.Cells[i + 1, k - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
                        }

                    }

                    // Second pass over options: k = 9 writes sheet row 10 in column 1 and, when
                    // results are shown, column 2 of rows 4 and 5. Labels therefore read down the
                    // sheet while results read across it.
                    for (int k = 9; k <= x + 8; k++)
                    {
                        // The result rows are written only when calculation_done is true; otherwise rows
                        // 4 and 5 keep just their labels.
                        if (calculation_done)
                        {
                            System.Windows.Forms.TextBox nameSlot = (System.Windows.Forms.TextBox)this.Controls.Find("tbnnn" + (k), true).FirstOrDefault();
                            Excel_Sheet.Cells[4, k - 7] = nameSlot.Text;
                            Excel_Sheet.Cells[4, k - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                            System.Windows.Forms.TextBox scoreSlot = (System.Windows.Forms.TextBox)this.Controls.Find("tbnr" + (k), true).FirstOrDefault();
                            Excel_Sheet.Cells[5, k - 7] = scoreSlot.Text;
                            Excel_Sheet.Cells[5, k - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.GreenYellow);
                        }
                        System.Windows.Forms.TextBox nameBox = (System.Windows.Forms.TextBox)this.Controls.Find("tbsoton" + (k), true).FirstOrDefault();
                        Excel_Sheet.Cells[k + 1, 1] = nameBox.Text;
                        Excel_Sheet.Cells[k + 1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                    }

                }
                catch (System.Exception exception)
                {
                    // Two messages are shown in turn: the exception text first, then a fixed note
                    // about Excel.
                    System.Windows.Forms.MessageBox.Show("پیغام خطا: " + exception.Message);
                    System.Windows.Forms.MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                }
            }
        }
    }
}
