/*
 * Exports the form's results as a Word document. A click handler first checks two state flags and
 * a use counter kept in the application settings. It then drives Word through COM interop to build
 * one Heading 1 section per step, each with a table. Table text comes from text boxes and check
 * boxes found by name among the form's controls, and from normalized_values, weighted_values,
 * concordance_matrix, discordance_matrix, concordance_flags, discordance_flags and
 * dominance_matrix, which are read without checks and must be filled before this runs. Word stays
 * hidden while a progress bar tracks each table, and a save dialog decides whether the document is
 * written; once the try block is entered, the finally block quits Word unless it was already quit
 * after a save.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Linq;
namespace topsis3
{
    public partial class Form1 : Form
    { 
		    /// <summary>
		    /// Handles the menu item that saves to Word. Nothing is written unless create_matris
		    /// and calculation_done are both true and the settings allow another export. After that
		    /// it builds nine sections in a fixed order, and each section's table mixes control
		    /// text with the result values.
		    /// </summary>
		    private void ذخیرهدروردToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region word
            // The checks run in order and only the first failing one shows its message. A missing
            // matrix is reported before a missing calculation, and neither branch touches the use
            // counter or starts Word.
            if (create_matris == false)
            {
                // The error box says the matrix has not been built; the handler then ends with no
                // document.
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (calculation_done==false)
            {
                // The error box says the calculation has not been done; nothing else runs.
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }
            else if(Properties.Settings.Default.tbs != "EL110" && Properties.Settings.Default.t_int_save>4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else if (Properties.Settings.Default.tbs == "EL110" || Properties.Settings.Default.t_int_save <= 4)
            {
                // The counter rises and is saved before Word is started, so an export that is
                // later cancelled in the save dialog or fails partway still uses up one count.
                Properties.Settings.Default.t_int_save++;
                Properties.Settings.Default.Save();
                    // This starts a Word instance over COM, so Word must be installed. The
                    // instance is created outside the try block, so if this line throws there is
                    // nothing for the finally to quit.
                    Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
                    // Word stays hidden while the document is built; the user sees only the
                    // progress bar and then the save dialog.
                    wordApp.Visible = false;
                   progressBar1.Visible = true;
                    // Missing.Value is passed by ref for each optional COM parameter, so Word uses
                    // its own default for that parameter.
                    object missing = System.Reflection.Missing.Value;
                    // Word is quit in the finally below when the user cancels or a step throws.
                    try
                    {
                    // aDoc is a new blank document. Every heading and table below goes into it,
                    // and it reaches disk only in the save branch.
                    Document aDoc;
                    aDoc = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                
                    // This is declared once and reassigned to the heading paragraph of each step
                    // from step two onward.
                    Microsoft.Office.Interop.Word.Paragraph stepHeading;
                    

                    Microsoft.Office.Interop.Word.Paragraph mNormalParagraph;
                    mNormalParagraph = aDoc.Content.Paragraphs.Add(ref missing);
                    Microsoft.Office.Interop.Word.Paragraph ProcessParagraph;
                    ProcessParagraph =  aDoc.Content.Paragraphs.Add(ref missing);
                    // The style is passed by name as a boxed object because set_Style takes it by
                    // ref. The same object styles every step heading.
                    object styleHeading1 = "Heading 1";
                    ProcessParagraph.Range.set_Style(ref styleHeading1);
                    // The first heading reads, in Persian, step one: creating the decision matrix.
                    ProcessParagraph.Range.Text = "گام اول: ایجاد ماتریس تصمیم گیری";
                    
                    // This ends the heading paragraph so the placeholder added next starts as a
                    // paragraph of its own.
                    ProcessParagraph.Range.InsertParagraphAfter();


                    // Each step repeats this pattern: a placeholder paragraph with the text "..."
                    // is appended, and its range is handed to Tables.Add as the place for that
                    // step's table.
                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                    Microsoft.Office.Interop.Word.Table wordTable;
                    // The decision table has x + 3 rows and y + 1 columns. Row 1 holds the caption
                    // and column headers, rows 2 to x + 1 the values, row x + 2 the types and row
                    // x + 3 the weights; column 1 holds row labels. With x = 3 and y = 2 it is 6
                    // by 3, with types in row 5.
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 3, y + 1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    // Word cell indexes start at 1. The top-left cell gets the caption on a bright
                    // green background, which every table in the report repeats.
                    wordTable.Cell(1, 1).Range.Text = "ماتریس"; 
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;
                    // l runs from 9 to y + 8, one pass per column, and column l - 7 maps l = 9 to
                    // column 2. If y is 0 the loop never runs, so the progress division by y is
                    // never reached.
                    for (int l = 9; l <y+8+1 ; l++)
                    {

                        // Controls.Find searches child controls recursively by name.
                        // FirstOrDefault with the as cast gives null when no TextBox has that
                        // name, so each tbsatr box in the range has to exist for the next line to
                        // work.
                        System.Windows.Forms.TextBox atr = this.Controls.Find("tbsatr" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        // Header cells filled from text boxes all get this look: bold 10-point
                        // Verdana on 25 percent gray, centered both ways.
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l-7);
                        c1.Range.Text = atr.Text;
                        c1.Range.Font.Bold=1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size =10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        // Inner loop over rows: b from 9 to x + 8 maps to Word row b - 7, so each
                        // column is filled from row 2 down to row x + 1.
                        for (int b = 9; b < x + 8 + 1; b++)
                    {
                        // The value box name puts the row key first and the column key second,
                        // joined by a dash. For b = 10 and l = 9 it reads tb10-9 and writes Word
                        // cell (3, 2).
                        System.Windows.Forms.TextBox cellBox = this.Controls.Find("tb" + b +"-"+l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(b - 7, l - 7);
                        valueCell.Range.Text = cellBox.Text;
                    }
                        // The two bottom-row label cells are set inside the column loop, so they
                        // are written only when at least one column pass runs. Later passes write
                        // the same text again.
                        Microsoft.Office.Interop.Word.Cell typeLabel = wordTable.Cell(x + 2, 1);
                        typeLabel.Range.Text = "نوع شاخص";
                        // The type and weight rows use a lighter 10 percent gray than the headers.
                        typeLabel.Shading.BackgroundPatternColor = WdColor.wdColorGray10;
                        typeLabel.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        typeLabel.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        // This label reads criterion weight in Persian, just as the one above
                        // reads criterion type.
                        Microsoft.Office.Interop.Word.Cell weightLabel = wordTable.Cell(x + 3, 1);
                        weightLabel.Range.Text = "وزن شاخص";
                        weightLabel.Shading.BackgroundPatternColor = WdColor.wdColorGray10;
                        weightLabel.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        weightLabel.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        // The check box index is 1-based while l starts at 9, so l - 8 pairs
                        // column l with chk1, chk2 and so on. For l = 11 it reads chk3.
                        System.Windows.Forms.CheckBox chk = this.Controls.Find("chk" + (l - 8), true).FirstOrDefault() as System.Windows.Forms.CheckBox;
                        Microsoft.Office.Interop.Word.Cell typeCell = wordTable.Cell(x + 2, l - 7);
                        // A checked box writes the Persian word for negative in the type row and
                        // an unchecked one the word for positive. The check state is the only
                        // input to this choice.
                        if (chk.Checked == true)
                        {
                            typeCell.Range.Text = "منفی";

                        }
                        else
                        {
                            typeCell.Range.Text = "مثبت";
                        }
                        typeCell.Shading.BackgroundPatternColor = WdColor.wdColorGray10;
                        typeCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        typeCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        // Weights come from tbv boxes keyed by the same l as the column headers,
                        // so tbv9 lands in column 2 of row x + 3.
                        System.Windows.Forms.TextBox weightBox = this.Controls.Find("tbv" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell weightCell = wordTable.Cell(x + 3, l - 7);
                        weightCell.Range.Text = weightBox.Text;
                        weightCell.Shading.BackgroundPatternColor = WdColor.wdColorGray10;
                        weightCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        weightCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        
                        // Progress after each column is (l - 8) * 100 / y with integer division.
                        // For y = 3 the bar shows 33, 66 and then exactly 100 on the last pass, so
                        // it never goes past 100.
                        progressBar1.Value = (l - 8) * 100 / y;
                    }
                    // Row labels are written after the column loop. tbsoton9 through tbsoton(x +
                    // 8) fill column 1 of rows 2 to x + 1, the rows the value loop used.
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size =10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    // collapseEnd is boxed once because Collapse takes its direction by ref. It is
                    // reused in the closing sequence of every step.
                    object collapseEnd = WdCollapseDirection.wdCollapseEnd;
                    // This collapse, insert, collapse sequence closes each step after its table is
                    // done, before the next heading is appended to the content.
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step two: normalizing, or removing the scale from, the
                    // matrix.
                    stepHeading.Range.Text = "گام دوم : نرمالسازی یا بی مقیاس کردن ماتریس";
                     stepHeading.Range.InsertParagraphAfter();
                     mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                     // The normalized table drops the type and weight rows: x + 1 rows by y + 1
                     // columns, with the same header row, header column and cell mapping as step
                     // one.
                     wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 1, y + 1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس بی مقیاس"; 
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;

                    // This is a running index into normalized_values, which is laid out criterion by
                    // criterion. Index (l - 9) * x + (b - 9) holds criterion l and alternative b.
                    // For example, with x = 3, the first alternative of the second criterion is
                    // index 3. normalized_values must hold at least x * y values.
                    int normalizedIndex = 0;
                    // This column loop works as in step one. normalizedIndex is not reset between
                    // columns, so it grows by x for each column finished.
                    for (int l = 9; l <y+8+1 ; l++)
                    {

                        System.Windows.Forms.TextBox atr = this.Controls.Find("tbsatr" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l - 7);
                        c1.Range.Text = atr.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        for (int b = 9; b < x + 8 + 1; b++)
                    {
                        Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(b - 7, l - 7);
                        // This reads the next value in the order the loops visit cells: down each
                        // column, then on to the next. With x = 2 and y = 2, indexes 0, 1, 2, 3
                        // land in cells (2,2), (3,2), (2,3) and (3,3).
                        valueCell.Range.Text = normalized_values[normalizedIndex].ToString();
                        valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        normalizedIndex++;
                    }
                        // This is the same progress formula as in step one, so the bar starts over
                        // from the first column's share.
                        progressBar1.Value = (l - 8) * 100 / y;
                    }
                    // Row labels reuse the tbsoton boxes, so this table's rows line up with those
                    // of the decision matrix.
                    for (int b = 9; b < x + 8 + 1; b++)
                    {
                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + b, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(b - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);


                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step three: weighting the normalized matrix.
                    stepHeading.Range.Text = "گام سوم : وزن دهی به ماتریس نرمال شده";
                    stepHeading.Range.InsertParagraphAfter();
                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                    // The weighted table is laid out exactly like the normalized one: x + 1 rows,
                    // y + 1 columns, caption in cell (1, 1).
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range,x+1, y + 1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس وزین";
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;
                    // Like the index above, this walks weighted_values in criterion-major order, so the
                    // array needs at least x * y entries in that order.
                    int weightedIndex = 0;
                    for (int l = 9; l < y + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox atr = this.Controls.Find("tbsatr" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l - 7);
                        c1.Range.Text = atr.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        for (int b = 9; b < x + 8 + 1; b++)
                        {
                            Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(b - 7, l - 7);
                            // Cell (b - 7, l - 7) gets weighted_values[weightedIndex]. The index
                            // advances once per cell, so after the last cell it equals x * y.
                            valueCell.Range.Text = weighted_values[weightedIndex].ToString();
                            valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                            weightedIndex++;
                        }
                        progressBar1.Value = (l - 8) * 100 / y;
                    }
                    // Row labels for the weighted table come, again, from tbsoton9 onward.
                    for (int b = 9; b < x + 8 + 1; b++)
                    {
                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + b, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(b - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    // This is the same closing sequence as after steps one and two.
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);




                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step four: forming the concordance set.
                    stepHeading.Range.Text = "گام چهارم : تشکیل مجموعه هماهنگی";
                    stepHeading.Range.InsertParagraphAfter();

                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";
                    
                    // From step four on, tables are square, x + 1 by x + 1. The header row and
                    // header column are both filled from the tbsoton boxes, so each cell pairs one
                    // row label with one column label.
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 1, x + 1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس هماهنگی"; 
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;
                    // This loop fills the header column (row l - 7, column 1), and the next one
                    // writes the same texts into the header row (row 1, column l - 7). Cell (1, 1)
                    // keeps its caption because both loops start at index 2.
                    for (int l = 9; l <x+8+1 ; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        
                        // The bar climbs to 100 here and again in the next loop, since both use (l
                        // - 8) * 100 / x.
                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell( 1, l-7);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    // i is the row alternative and b is the column alternative, both offset by 9.
                    // The array is read at [i - 9, b - 9], so concordance_matrix must be at least x by x with
                    // row-major meaning: row i compared against column b.
                    for (int i = 9; i < x + 8 + 1; i++)
                    {
                        // Every pair (i, b) of the x by x grid is visited, x * x cells in all,
                        // with i choosing the Word row and b the column.
                        for (int b = 9; b < x + 8 + 1; b++)
                        {
                            Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(i - 7,b-7);
                            // An alternative is not compared with itself. The diagonal shows "-",
                            // and concordance_matrix[k, k] is never read, whatever it holds.
                            if(i == b)
                            {
                                valueCell.Range.Text = "-";
                            }
                            else
                            {
                                // For i = 9 and b = 10 this writes concordance_matrix[0, 1] into
                                // Word cell (2, 3): the first row label's entry under the second
                                // column label.
                                valueCell.Range.Text = concordance_matrix[i-9,b-9].ToString();
                            }
                            
                            // Centering is applied to every grid cell, the diagonal dashes
                            // included.
                            valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);


                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step five: forming the discordance set. Only the heading,
                    // caption and source array differ from step four.
                    stepHeading.Range.Text = "گام پنجم : تشکیل مجموعه ناهماهنگی";
                    stepHeading.Range.InsertParagraphAfter();

                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                    // This is the same square layout as the concordance table, read from discordance_matrix with
                    // the same [row, column] meaning and the diagonal skipped.
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 1, x + 1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس ناهماهنگی";
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;
                    // The header column and header row are written exactly as in step four.
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l - 7);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    // Only off-diagonal cells of discordance_matrix are read. Its diagonal content never reaches
                    // the document.
                    for (int i = 9; i < x + 8 + 1; i++)
                    {
                        for (int b = 9; b < x + 8 + 1; b++)
                        {
                            Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(i - 7, b - 7);
                            if (i == b)
                            {
                                valueCell.Range.Text = "-";
                            }
                            else
                            {
                                // For i = 10 and b = 9 this reads discordance_matrix[1, 0] into
                                // cell (3, 2), while the mirror entry [0, 1] goes to cell (2, 3).
                                // The table shows the array's entries as stored, without making
                                // them symmetric.
                                valueCell.Range.Text = discordance_matrix[i-9,b-9].ToString();
                            }

                            valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);


                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step six: forming the boolean concordance matrix.
                    stepHeading.Range.Text = "گام ششم : تشکیل ماتریس بولینی هماهنگی";
                    stepHeading.Range.InsertParagraphAfter();
                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                    // The boolean concordance matrix uses the same square layout, with values from
                    // concordance_flags.
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range,x+1, x+1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس بولینی هماهنگی"; 
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;

                    // The header column and header row repeat the loops of steps four and five.
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l - 7);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    // concordance_flags values are printed with ToString. If concordance_flags holds booleans, the cells
                    // show True/False rather than 1/0.
                    for (int i = 9; i < x + 8 + 1; i++)
                    {
                        for (int b = 9; b < x + 8 + 1; b++)
                        {
                            Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(i - 7, b - 7);
                            if (i == b)
                            {
                                valueCell.Range.Text = "-";
                            }
                            else
                            {
                                // Off-diagonal cell (i - 7, b - 7) takes concordance_flags[i - 9,
                                // b - 9]. For x = 2 only [0, 1] and [1, 0] are read.
                                valueCell.Range.Text = concordance_flags[i - 9, b - 9].ToString();
                            }

                            valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);

                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step seven: forming the boolean discordance matrix.
                    stepHeading.Range.Text = "گام هفتم : تشکیل ماتریس بولینی ناهماهنگی";
                    stepHeading.Range.InsertParagraphAfter();
                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                    // The boolean discordance matrix uses the same square layout, with values from
                    // discordance_flags.
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 1,x+1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس بولینی ناهماهنگی"; 
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;

                    // These header loops are the same as in step six, labels again from tbsoton.
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l - 7);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int i = 9; i < x + 8 + 1; i++)
                    {
                        for (int b = 9; b < x + 8 + 1; b++)
                        {
                            Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(i - 7, b - 7);
                            if (i == b)
                            {
                                valueCell.Range.Text = "-";
                            }
                            else
                            {
                                // This uses the same index mapping as step six, reading
                                // discordance_flags. With x = 3, six off-diagonal entries are read
                                // and three diagonal cells show a dash.
                                valueCell.Range.Text = discordance_flags[i - 9, b - 9].ToString();
                            }

                            valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);



                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);

                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The heading reads step eight: forming the final dominance matrix.
                    stepHeading.Range.Text = "گام هشتم : تشکیل ماتریس چیرگی نهایی";
                    stepHeading.Range.InsertParagraphAfter();
                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";

                    // The final dominance matrix uses the same square layout, with values from
                    // dominance_matrix and the diagonal shown as "-".
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 1, x + 1, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "ماتریس چیرگی"; 
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;

                    // These header loops are the same as in the earlier square tables.
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbsoton" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(1, l - 7);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    for (int i = 9; i < x + 8 + 1; i++)
                    {
                        for (int b = 9; b < x + 8 + 1; b++)
                        {
                            Microsoft.Office.Interop.Word.Cell valueCell = wordTable.Cell(i - 7, b - 7);
                            if (i == b)
                            {
                                valueCell.Range.Text = "-";
                            }
                            else
                            {
                                // dominance_matrix is read at [i - 9, b - 9] like the other square
                                // values and written with ToString as it is held.
                                valueCell.Range.Text = dominance_matrix[i - 9, b - 9].ToString();
                            }

                            valueCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }
                    mNormalParagraph.Range.Collapse(ref collapseEnd);
                    mNormalParagraph.Range.InsertParagraphAfter();
                    mNormalParagraph.Range.Collapse(ref collapseEnd);


                    stepHeading = aDoc.Content.Paragraphs.Add(ref missing);
                    stepHeading.Range.set_Style(ref styleHeading1);
                    // The last heading reads final step: counting dominance. Its table is not
                    // square.
                    stepHeading.Range.Text = "گام آخر: محاسبه تعداد چیرگی";
                    stepHeading.Range.InsertParagraphAfter();

                    mNormalParagraph = aDoc.Paragraphs.Add(ref missing);
                    mNormalParagraph.Range.Text = "...";


                    // The table has x + 1 rows by 2 columns. Row 1 holds the captions result and
                    // dominance count, and rows 2 to x + 1 pair a label with its count.
                    wordTable = aDoc.Tables.Add(mNormalParagraph.Range, x + 1, 2, ref missing, ref missing);
                    wordTable.Borders.Enable = 1;
                    wordTable.Cell(1, 1).Range.Text = "نتیجه"; 
                    wordTable.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordTable.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorBrightGreen;
                    wordTable.Cell(1, 2).Range.Text = "تعداد چیرگی";
                    wordTable.Cell(1, 2).Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                    wordTable.Cell(1, 2).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    for (int l = 9; l < x + 8 + 1; l++)
                    {

                        // Labels here come from boxes named tbnnn9 onward, not tbsoton, so this
                        // table's rows follow the text of those boxes.
                        System.Windows.Forms.TextBox soton = this.Controls.Find("tbnnn" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell(l - 7, 1);
                        c1.Range.Text = soton.Text;
                        c1.Range.Font.Bold = 1;
                        c1.Range.Font.Name = "verdana";
                        c1.Range.Font.Size = 10;
                        c1.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                        c1.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        
                        progressBar1.Value = (l - 8) * 100 / x;
                    }
                    // Counts are copied as text from the tbnr boxes with the same l, so tbnr9 sits
                    // beside tbnnn9 in row 2. This loop doesn't move the progress bar; the loop
                    // above already brought it to 100.
                    for (int l = 9; l < x + 8 + 1; l++)
                    {
                        System.Windows.Forms.TextBox tbnr = this.Controls.Find("tbnr" + l, true).FirstOrDefault() as System.Windows.Forms.TextBox;
                        Microsoft.Office.Interop.Word.Cell c1 = wordTable.Cell( l - 7, 2);
                        c1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        c1.Range.Text = tbnr.Text;
                    }
                // The bar is hidden once the document is complete and before the save dialog
                // opens.
                progressBar1.Visible = false;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The dialog opens in the user's Documents folder, which SpecialFolder.Personal
                // returns.
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                saveFileDialog.Filter = "Your extension here (*.DOCX)|*.docx| *.DOC)|*.doc |All Files (*.*)|*.*";
                // FilterIndex is 1-based, so the first filter pair, the .docx one, is preselected.
                saveFileDialog.FilterIndex = 1;
                // Only on OK is the document written and closed and Word quit here; otherwise the
                // finally below quits Word. The COM references are then cleared.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileName is boxed because SaveAs takes every argument by ref.
                    object fileName = saveFileDialog.FileName;
                    // SaveAs gets the file name and the format its extension names: Word 97-2003 for
                    // .doc, Word's default otherwise. Word picks all other options from its defaults.
                    object fileFormat = string.Equals(System.IO.Path.GetExtension(saveFileDialog.FileName), ".doc", StringComparison.OrdinalIgnoreCase)
                        ? WdSaveFormat.wdFormatDocument : WdSaveFormat.wdFormatDocumentDefault;
                    // A name such as Report.DOC still gets the 97-2003 format, because the
                    // extension match ignores case. A name like report.txt, picked under All
                    // Files, gets Word's default format.
                    aDoc.SaveAs(ref fileName,
                             ref fileFormat, ref missing, ref missing, ref missing,
                              ref missing, ref missing, ref missing, ref missing,
                              ref missing, ref missing, ref missing, ref missing,
                              ref missing, ref missing, ref missing);

                    // The document is closed before Word quits, and aDoc is cleared so the handler
                    // keeps no reference to it.
                    aDoc.Close(ref missing, ref missing, ref missing);
                    aDoc = null;

                    wordApp.Quit(ref missing, ref missing, ref missing);
                    // Clearing wordApp is what the finally block tests, so after a successful save
                    // Word is not quit a second time.
                    wordApp = null;

                    // The message says the Word file was saved in the chosen place. It appears
                    // only after SaveAs, Close and Quit all returned without throwing.
                    MessageBox.Show("فایل ورد در محل مورد نظر با موفقیت ذخیره گردید");
                }
                    }
                    finally
                    {
                        // wordApp is still set here after a cancelled dialog or an exception
                        // anywhere in the try block. With no catch, such an exception still
                        // propagates once Word has been quit.
                        if (wordApp != null)
                        {
                            // wdDoNotSaveChanges discards the built document, so a cancelled
                            // export leaves no file behind.
                            object doNotSave = WdSaveOptions.wdDoNotSaveChanges;
                            wordApp.Quit(ref doNotSave, ref missing, ref missing);
                        }
                    }
            }
            #endregion
        }
    }
}
