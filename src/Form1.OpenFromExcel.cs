/*
 * Loads a decision matrix from a spreadsheet into the form's controls when the open menu item is
 * clicked, but only if a stored setting equals a fixed value. It reads the two counts from row 2
 * with Excel Interop and calls build_matris, then loops over this.y criteria and this.x rows. Each sheet
 * value goes into a control found by a composed name, so the control naming and the sheet layout
 * must stay in step.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace topsis3
{
    public partial class Form1 : Form
	{
		private void بازکردنToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.tbs != "EL110")
			{
				MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
			}
			else
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.RestoreDirectory = true;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// Excel is quit in the finally below, whether the load succeeds or fails.
					Microsoft.Office.Interop.Excel.Application excelApp = null;
					try
					{
						this.reset_matris();
						System.IO.Stream stream = dialog.OpenFile();
						if (stream != null)
						{
							// The check only needs the file to open; Excel reads it itself.
							stream.Dispose();
							excelApp = new Microsoft.Office.Interop.Excel.Application();
							Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Open(dialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
							Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
							Microsoft.Office.Interop.Excel.Range cell = worksheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range;
							if (cell.Cells[2, 1].Value2 == null)
							{
								MessageBox.Show("لطفا تعداد سطر را در خانه 2-1 تعیین نمایید", "خطا");
							}
							else
							{
								this.textBox1.Text = cell.Cells[2, 1].Value2.ToString();
							}
							if (cell.Cells[2, 2].Value2 == null)
							{
								MessageBox.Show("لطفا تعداد ستون را در خانه 2-1 تعیین نمایید", "خطا");
							}
							else
							{
								this.textBox2.Text = cell.Cells[2, 2].Value2.ToString();
							}
							// build_matris runs only after both count boxes are filled, and this.x and
							// this.y are read only after this call.
							this.open_file = true;
							this.build_matris();
							// Control index i starts at 9 and the sheet column is i - 7, so with y
							// = 3 the loop reads columns 2 to 4. Checkboxes use i - 8 (chk1 to
							// chk3), while the tbv and tbsatr boxes use i itself.
							for (int i = 9; i <= (this.y + 8); i++)
							{
								this.progressBar1.Visible = true;
								this.progressBar1.Value = ((i - 8) * 100) / this.y;
								Control[] controlArray = this.Controls.Find("chk" + (i - 8), true);
								CheckBox checkBox = controlArray.FirstOrDefault<Control>() as CheckBox;
								// Only an exact match with the marker text checks the box; a null
								// or any other value leaves it unchecked.
								if (cell.Cells[8, i - 7].Value2 == "بله")
								{
									checkBox.Checked = true;
								}
								else
								{
									checkBox.Checked = false;
								}
								controlArray = this.Controls.Find("tbv" + i, true);
								TextBox weightBox = controlArray.FirstOrDefault<Control>() as TextBox;
								if (cell.Cells[7, i - 7].Value2 == null)
								{
									weightBox.Text = "";
								}
								else
								{
									weightBox.Text = cell.Cells[7, i - 7].Value2.ToString();
								}
								controlArray = this.Controls.Find("tbsatr" + i, true);
								TextBox rowBox = controlArray.FirstOrDefault<Control>() as TextBox;
								// Each criterion column holds the weight in row 7, the flag in row
								// 8 and the tbsatr text in row 9.
								if (cell.Cells[9, i - 7].Value2 == null)
								{
									rowBox.Text = "";
								}
								else
								{
									rowBox.Text = cell.Cells[9, i - 7].Value2.ToString();
								}
								// Index j maps to sheet row j + 1, so j = 9 reads row 10 into box
								// tb9-9 when i = 9.
								for (int j = 9; j <= (this.x + 8); j++)
								{
									controlArray = this.Controls.Find("tb" + j + "-" + i, true);
									TextBox cellBox = controlArray.FirstOrDefault<Control>() as TextBox;
									if (cell.Cells[j + 1, i - 7].Value2 == null)
									{
										cellBox.Text = "";
									}
									else
									{
										cellBox.Text = cell.Cells[j + 1, i - 7].Value2.ToString();
									}
								}
							}
							// Column 1, from row 10 down, fills one tbsoton box per matrix row
							// with the same j + 1 offset.
							for (int k = 9; k <= (this.x + 8); k++)
							{
								Control[] controlArray2 = this.Controls.Find("tbsoton" + k, true);
								TextBox columnBox = controlArray2.FirstOrDefault<Control>() as TextBox;
								if (cell.Cells[k + 1, 1].Value2 == null)
								{
									columnBox.Text = "";
								}
								else
								{
									columnBox.Text = cell.Cells[k + 1, 1].Value2.ToString();
								}
							}
							this.progressBar1.Visible = false;
							workbook.Close(Type.Missing, Type.Missing, Type.Missing);
						}
					}
					catch (Exception exception)
					{
						// Any Interop failure lands here. So does a control name that is not
						// found, because the cast then yields null and setting Text throws.
						MessageBox.Show("پیغام خطا: " + exception.Message);
						MessageBox.Show("توجه داشته باشید فایل اکسل انتخابی باید بسته باشد");
						MessageBox.Show("قالب اکسل برای شناسایی توسط نرم افزار باید رعایت شود. می توانید با ذخیره یک نمونه توسط نرم افزار در اکسل قالب را مشاهده کنید");
					}
					finally
					{
						// Quitting also closes a workbook that a failure left open.
						if (excelApp != null)
						{
							excelApp.Quit();
						}
					}
				}
			}
		}
	}
}
