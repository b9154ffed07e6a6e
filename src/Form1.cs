/*
 * Implements the matrix editor and the outranking calculation of the decision form, working
 * entirely through controls created at run time and found again by name. Cell boxes are named
 * tb{alternative+8}-{criterion+8}, weights tbv{criterion+8}, direction checkboxes chk{criterion},
 * alternative names tbsoton{alternative+8} and criterion names tbsatr{criterion+8}, so index 9 is
 * always the first row or column. new_satr and new_soton grow the grid by one alternative or one
 * criterion next to the existing controls. button2_Click validates the grid, normalises and
 * weights it, builds concordance and discordance matrices, and writes a ranking into panel2.
 * reset_matris removes everything again. The counts x and y, the flags create_matris and
 * calculation_done, and the result arrays are form fields shared by these methods.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace topsis3
{
    public partial class Form1 : Form
    {
        // x alternatives and y criteria; cell_width is the width of every grid box, 50..80.
        int x = 0, y = 0, cell_width = 70;
        bool create_matris = false, calculation_done = false, open_file = false;
        // Results of the last calculation, sized for a matrix of up to 100 alternatives and 100
        // criteria: the dominance counts, the decision, normalised and weighted values, and the pair
        // matrices of concordance, discordance, their boolean flags and the final dominance.
        double[] dominance_counts = new double[100], decision_values = new double[10000], weighted_values = new double[10000], normalized_values = new double[10000];
        double[,] concordance_matrix = new double[100, 100], discordance_matrix = new double[100, 100], concordance_flags = new double[100, 100], discordance_flags = new double[100, 100], dominance_matrix = new double[100, 100];

        public Form1()
        {
            InitializeComponent();
        }

        #region methods
        /// <summary>
        /// Runs the whole calculation only after a matrix exists. Validation comes first, and each
        /// later stage reads the cell text boxes again instead of a cached copy, so the order of
        /// the stages matters.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            #region محاسبات
            if (create_matris == false)
            { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید و مقدار دهی نمایید", "خطا"); }
            else
            {
                // stop halts the calculation after any validation failure. cell_missing marks a failure
                // in the cell check only, so the weight check and entropy_weights are skipped in that
                // case.
                Boolean ok;
                Double value=0;
                bool stop=false;
                bool cell_missing = false;
                progressBar1.Visible = true;

                // Progress is yy*100/(y+8), and yy never exceeds y+8, so it ends at exactly 100
                // and stays inside the bar's default 0–100 range; with y=3 it steps through 81, 90
                // and 100.
                for (int yy = 9; yy <= y + 8; yy++)
                {
                    progressBar1.Value = (yy * 100) / (y + 8);

                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        // The lookup searches nested panels recursively by name and takes the
                        // first match.
                        TextBox cell_box = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;

                        // TryParse uses the current culture, so the decimal separator must match
                        // the Windows regional setting; the second message below warns about
                        // exactly this.
                        ok = Double.TryParse(cell_box.Text, out value);
                        if (ok == false)
                        {
                            MessageBox.Show("ماتریس تصمیم را تکمیل کنید", "خطا");
                            MessageBox.Show("در وارد کردن اعداد اعشاری دقت نمایید. بسته به تعریف ویندوز ممکن است به جای نقطه از / به عنوان اعشار استفاده شود.", "توجه");

                            stop = true;
                            cell_missing = true;
                            // break only leaves the inner loop, so pushing yy past y+8 also ends
                            // the outer loop, and the two messages appear once.
                            yy = y + 9;
                            progressBar1.Visible = false;
                            break;
                        }
                    }
                }
                if(cell_missing==false)
                {
                    // entropy_weights is reached only when radioButton1 is selected and every cell has
                    // parsed.
                    if (radioButton1.Checked == true)
                    {
                        entropy_weights();
                    }
                }
                if (cell_missing == false)
                {
                    for (int yy = 9; yy <= y + 8; yy++)
                    {
                        TextBox weight_box = this.Controls.Find("tbv" + yy, true).FirstOrDefault() as TextBox;

                        ok = Double.TryParse(weight_box.Text, out value);
                        if (ok == false)
                        {
                            MessageBox.Show("وزن شاخص‌ها وارد نشده است", "خطا");
                            stop = true;
                            yy = y + 9;
                            progressBar1.Visible = false;
                            break;
                        }
                    }
                }
               


                // decision_values stores the raw values criterion-major, at index criterion*x +
                // alternative. For example, with x=3 the cell tb10-11 (second alternative, third
                // criterion) lands at 2*3+1 = 7.
                if (stop == false)
                {
                    int decision_index = 0;
                   
                    for (int yy = 9; yy <= y + 8; yy++)
                    {
                        for (int xx = 9; xx <= x + 8; xx++)
                        {
                            TextBox cell_box = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                            decision_values[decision_index] = Double.Parse(cell_box.Text);
                            
                            decision_index++;
                        }
                    }

                    int normalized_index = 0;
                    // Vector normalisation per criterion: each value is divided by the square root
                    // of the sum of squares of its column, and the result goes into normalized_values in the
                    // same criterion-major order. For example, column values 3 and 4 give a root
                    // of 5 and normalised values 0.6 and 0.8.
                    for (int yy = 9; yy <= y + 8; yy++)
                    {
                        double norm = 0;

                        for (int xx = 9; xx <= x + 8; xx++)
                        {
                            TextBox cell_box = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                            norm = norm + (Math.Pow(Double.Parse(cell_box.Text), 2));
                            progressBar1.Value = (yy * 100) / (y + 8);
                           
                        }
                        norm = Math.Sqrt(norm);

                        double normalized_value=0;
                        for (int xx = 9; xx <= x + 8; xx++)
                        {
                            TextBox cell_box = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                            normalized_value = Double.Parse(cell_box.Text) / norm;
                            normalized_values[normalized_index] = Math.Round(normalized_value, 8);
                            normalized_index++;
                        }
                    }
                    normalized_index = 0;
                    int weighted_index = 0;
                    for (int yy = 9; yy <= y + 8; yy++)
                    {
                        double sum = 0;
                        for (int xx = 9; xx <= x + 8; xx++)
                        {
                            TextBox cell_box = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                            TextBox weight_box = this.Controls.Find("tbv" + yy, true).FirstOrDefault() as TextBox;

                            sum = (normalized_values[normalized_index] * Double.Parse(weight_box.Text));
                            cell_box.Text = sum.ToString();

                            weighted_values[weighted_index] = Math.Round(sum, 6);
                            weighted_index++;
                            normalized_index++;
                            progressBar1.Value = (yy * 100) / (y + 8);
                        }
                    }
                    #region جواب مثبت و منفی
                    double[,,] concordant_sets = new double[x, x, y];
                    double[,,] discordant_sets = new double[x, x, y];

                    // Builds concordance and discordance sets for each ordered pair (row
                    // alternative xx, column alternative other_alt) and each criterion. concordant_sets holds
                    // the 1-based criterion number when the criterion is concordant and -99
                    // otherwise, and discordant_sets is the mirror for discordance. The diagonal gets -98
                    // in both. Later stages only test whether a value is greater than zero.
                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        for (int other_alt = 9; other_alt <= x + 8; other_alt++)
                        {
                            for (int yy = 9; yy <= y + 8; yy++)
                            {
                                TextBox row_cell = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                                if (other_alt != xx)
                                {
                                    TextBox cell_box = this.Controls.Find("tb" + other_alt + "-" + yy, true).FirstOrDefault() as TextBox;
                                    CheckBox direction_box = this.Controls.Find("chk" + (yy - 8), true).FirstOrDefault() as CheckBox;

                                    // A checked box makes the criterion concordant for the row
                                    // when the other alternative's value is at least its own; an
                                    // unchecked box makes it concordant when the other's value is
                                    // at most its own. Ties are concordant either way, so equal
                                    // values of 0.2 count for both directions of the pair.
                                    if (direction_box.Checked == true)
                                    {
                                        if (Double.Parse(cell_box.Text) >= Double.Parse(row_cell.Text))
                                        { concordant_sets[xx - 9, other_alt - 9, yy - 9] = (yy - 8); discordant_sets[xx - 9, other_alt - 9, yy - 9] = -99; }
                                        else
                                        { discordant_sets[xx - 9, other_alt - 9, yy - 9] = (yy - 8); concordant_sets[xx - 9, other_alt - 9, yy - 9] = -99; }
                                    }
                                    else
                                    {
                                        if (Double.Parse(cell_box.Text) <= (Double.Parse(row_cell.Text)))
                                        { concordant_sets[xx - 9, other_alt - 9, yy - 9] = (yy - 8); discordant_sets[xx - 9, other_alt - 9, yy - 9] = -99; }
                                        else
                                        { discordant_sets[xx - 9, other_alt - 9, yy - 9] = (yy - 8); concordant_sets[xx - 9, other_alt - 9, yy - 9] = -99; }
                                    }
                                }
                                else { discordant_sets[xx - 9, other_alt - 9, yy - 9] = -98; concordant_sets[xx - 9, other_alt - 9, yy - 9] = -98; }
                            }
                        }
                        progressBar1.Value = (xx * 100) / (x + 8);
                    }
                    #endregion
                    #region p&q
                    // The concordance index of a pair is the sum of the weights of its concordant
                    // criteria, with -97 on the diagonal, and it is copied into concordance_matrix. Cj adds only
                    // positive sums, which keeps the diagonal marker out.
                    double Cj = 0;
                    double[,] concordance_index = new double[x, x];
                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        for (int other_alt = 9; other_alt <= x + 8; other_alt++)
                        {
                            double sum = -97;
                            if (other_alt != xx)
                            {
                                sum = 0;
                                for (int yy = 9; yy <= y + 8; yy++)
                                {
                                    if (concordant_sets[xx - 9, other_alt - 9, yy - 9] > 0)
                                    {
                                        TextBox weight_box = this.Controls.Find("tbv" + yy, true).FirstOrDefault() as TextBox;
                                        sum = sum + Double.Parse(weight_box.Text);
                                    }
                                }
                            }
                            concordance_index[xx - 9, other_alt - 9] = sum;
                            concordance_matrix[xx - 9, other_alt - 9] = sum;
                            if (sum > 0)
                            {
                                Cj = Cj + sum;
                            }
                        }
                        progressBar1.Value = (xx * 100) / (x + 8);
                    }
                    // Cj becomes the mean over the x*(x-1) off-diagonal pairs; for example, 3
                    // alternatives give 6 pairs.
                    Cj = Cj / (x * (x - 1));


                    // abs_differences holds the absolute per-criterion difference of the weighted values
                    // for each pair, with -95 on the diagonal.
                    double[,,] abs_differences = new double[x, x, y];

                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        for (int other_alt = 9; other_alt <= x + 8; other_alt++)
                        {
                            for (int yy = 9; yy <= y + 8; yy++)
                            {
                                TextBox row_cell = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                                if (other_alt != xx)
                                {

                                    TextBox cell_box = this.Controls.Find("tb" + other_alt + "-" + yy, true).FirstOrDefault() as TextBox;
                                    abs_differences[xx - 9, other_alt - 9, yy - 9] = Math.Abs(Double.Parse(row_cell.Text) - Double.Parse(cell_box.Text));
                                }
                                else
                                { abs_differences[xx - 9, other_alt - 9, yy - 9] = -95; }
                            }
                        }
                        progressBar1.Value = (xx * 100) / (x + 8);
                    }
                    double[,] discordance_index = new double[x, x];

                    // For the discordance index of a pair, max_all is the largest difference over all
                    // criteria and max_discordant is the largest positive difference among the discordant
                    // criteria. Their ratio goes to discordance_index, and a rounded copy goes to discordance_matrix. For
                    // example, differences 0.1, 0.3 and 0.2, with the first and third criteria
                    // discordant, give 0.2/0.3 ≈ 0.667.
                    double Dj = 0;
                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        for (int other_alt = 9; other_alt <= x + 8; other_alt++)
                        {
                            // max_all starts from the first criterion's difference. On the diagonal
                            // the loop body is skipped, and discordance_index gets -94.
                            double max_all = abs_differences[xx - 9, other_alt - 9, 0];
                            double max_discordant = 0;

                            for (int yy = 9; yy <= y + 8; yy++)
                            {
                                if (other_alt != xx)
                                {
                                    if (max_all < abs_differences[xx - 9, other_alt - 9, yy - 9])
                                    {
                                        max_all = abs_differences[xx - 9, other_alt - 9, yy - 9];
                                    }
                                    if (abs_differences[xx - 9, other_alt - 9, yy - 9] > 0 & discordant_sets[xx - 9, other_alt - 9, yy - 9] > 0)
                                    {
                                        if (max_discordant < abs_differences[xx - 9, other_alt - 9, yy - 9])
                                        {
                                            max_discordant = abs_differences[xx - 9, other_alt - 9, yy - 9];
                                        }
                                    }
                                }
                            }

                            if (other_alt != xx)
                            {
                                discordance_index[xx - 9, other_alt - 9] = max_discordant / max_all;
                                discordance_matrix[xx - 9, other_alt - 9] = Math.Round(discordance_index[xx - 9, other_alt - 9], 6);
                            }
                            else
                            {
                                discordance_index[xx - 9, other_alt - 9] = -94;
                            }
                            if (discordance_index[xx - 9, other_alt - 9] > 0)
                            {
                                Dj = Dj + discordance_index[xx - 9, other_alt - 9];
                            }
                        }
                        progressBar1.Value = (xx * 100) / (x + 8);
                    }
                    // Dj is the mean of the positive discordance indices over the off-diagonal
                    // pairs.
                    Dj = Dj / (x * (x - 1));
                    #endregion


                    // concordance_test is 1 when a pair's concordance index is at least Cj. discordance_test is 1
                    // only when its discordance index is below Dj, so an index equal to Dj gives
                    // 0. The diagonal markers are -93 and -92, and copies go to concordance_flags and discordance_flags.
                    double[,] concordance_test = new double[x, x];
                    double[,] discordance_test = new double[x, x];
                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        for (int other_alt = 9; other_alt <= x + 8; other_alt++)
                        {
                            if (other_alt != xx)
                            {
                                if (concordance_index[xx - 9, other_alt - 9] >= Cj)
                                {
                                    concordance_test[xx - 9, other_alt - 9] = 1;
                                }
                                else
                                {
                                    concordance_test[xx - 9, other_alt - 9] = 0;
                                }

                                if (discordance_index[xx - 9, other_alt - 9] >= Dj)
                                {
                                    discordance_test[xx - 9, other_alt - 9] = 0;
                                }
                                else
                                {
                                    discordance_test[xx - 9, other_alt - 9] = 1;
                                }
                            }
                            else
                            {
                                concordance_test[xx - 9, other_alt - 9] = -93;
                                discordance_test[xx - 9, other_alt - 9] = -92;
                            }
                            concordance_flags[xx - 9, other_alt - 9] = concordance_test[xx - 9, other_alt - 9];
                            discordance_flags[xx - 9, other_alt - 9] = discordance_test[xx - 9, other_alt - 9];
                        }
                        progressBar1.Value = (xx * 100) / (x + 8);
                    }

                    // A pair dominates only when both flags are 1, because their product is used.
                    // row_counts holds, per row, how many other alternatives that row dominates, and
                    // the -91 diagonal is never counted; a row whose products are 1, 0 and 1
                    // scores 2. dominance_matrix keeps the product matrix.
                    double[,] dominance_product = new double[x, x];
                    double[] row_counts = new double[x];
                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        int number = 0;
                        for (int other_alt = 9; other_alt <= x + 8; other_alt++)
                        {
                            if (other_alt != xx)
                            {
                                dominance_product[xx - 9, other_alt - 9] = concordance_test[xx - 9, other_alt - 9] * discordance_test[xx - 9, other_alt - 9];
                                if (dominance_product[xx - 9, other_alt - 9] > 0)
                                { number = number + 1; }
                            }
                            else
                            {
                                dominance_product[xx - 9, other_alt - 9] = -91;
                            }
                            dominance_matrix[xx - 9, other_alt - 9] = dominance_product[xx - 9, other_alt - 9];
                        }
                        progressBar1.Value = (xx * 100) / (x + 8);
                        row_counts[xx - 9] = number;
                    }
                    // dominance_counts keeps the scores on the form, while remaining is a working copy that the
                    // ranking below overwrites.
                    double[] remaining = new double[x];

                    for (int xx = 9; xx <= x + 8; xx++)
                    {
                        dominance_counts[xx - 9] = row_counts[xx - 9];
                        remaining[xx - 9] = row_counts[xx - 9];
                    }
                    // Removes the ranking boxes from any earlier run, so the name lookups below
                    // find only the newly created boxes.
                    for (int rank = 9; rank <= x + 8; rank++)
                    {
                        TextBox name_slot = this.Controls.Find("tbnnn" + rank, true).FirstOrDefault() as TextBox;
                        panel2.Controls.Remove(name_slot);
                        name_slot?.Dispose();
                        TextBox score_slot = this.Controls.Find("tbnr" + rank, true).FirstOrDefault() as TextBox;
                        panel2.Controls.Remove(score_slot);
                        score_slot?.Dispose();
                    }


                    panel1.AutoScroll = false;

                    // One score box (tbnr, at Y 32) and one name box (tbnnn, at Y 7) are created
                    // per alternative, 80 px apart and starting 5 px left of the first weight box:
                    // rank=9 gives X-5 and rank=10 gives X+75. Progress divides by x+9 here, so it
                    // stays below 100.
                    for (int rank = 9; rank <= x + 8; rank++)
                    {
                        TextBox score_slot = new TextBox();
                        score_slot.Size = new Size(cell_width, 20);
                        TextBox first_weight = this.Controls.Find("tbv9", true).FirstOrDefault() as TextBox;
                        score_slot.Location = new Point((first_weight.Location.X) + (rank * 80) - 725, 32);
                        score_slot.BackColor = Color.GreenYellow;
                        score_slot.Name = "tbnr" + rank;
                        score_slot.TextAlign = HorizontalAlignment.Right;
                        panel2.Controls.Add(score_slot);
                        progressBar1.Value = (rank * 100) / (x + 9);
                    }

                    for (int rank = 9; rank <= x + 8; rank++)
                    {
                        TextBox name_slot = new TextBox();
                        name_slot.Size = new Size(cell_width, 20);
                        TextBox first_weight = this.Controls.Find("tbv9", true).FirstOrDefault() as TextBox;
                        name_slot.Location = new Point((first_weight.Location.X) + (rank * 80) - 725, 7);
                        name_slot.BackColor = Color.Cornsilk;
                        name_slot.Name = "tbnnn" + rank;
                        panel2.Controls.Add(name_slot);
                    }
                    panel1.AutoScroll = true;

                    // Fills the slots in descending order of score by repeated selection. Each
                    // slot scans every entry of remaining with a strict <, starting from index 0. On
                    // the last scan step it writes the chosen alternative's name and score, then
                    // marks that entry with a large negative value so it is not picked again.
                    // Among equal scores the earlier index wins.
                    for (int rank = 9; rank <= x + 8; rank++)
                    {
                        double max = remaining[0];
                        int best = 9;
                        for (int candidate = 9; candidate <= x + 8; candidate++)
                        {
                            if (max < remaining[candidate - 9])
                            {
                                max = remaining[candidate - 9];
                                best = candidate;
                            }

                            TextBox name_slot = this.Controls.Find("tbnnn" + rank, true).FirstOrDefault() as TextBox;
                            TextBox score_slot = this.Controls.Find("tbnr" + rank, true).FirstOrDefault() as TextBox;
                            TextBox chosen_name = this.Controls.Find("tbsoton" + best, true).FirstOrDefault() as TextBox;
                            if (candidate == x + 8)
                            {
                                name_slot.Text = chosen_name.Text;
                                score_slot.Text = (remaining[best - 9]).ToString();
                                remaining[best - 9] = -9999999999999;
                            }
                        }
                    }

                    #region چاپر
                    // WinForms raises CheckedChanged and SelectedIndexChanged only when the value
                    // actually changes, so toggling forces both handlers to run even if
                    // radioButton3 or index 0 was already selected. This requires comboBox1 to
                    // have at least two items.
                    radioButton3.Checked = false;
                    radioButton3.Checked = true;

                    // calculation_done tells reset_matris that panel2 now holds ranking boxes to remove.
                    calculation_done = true;
                    progressBar1.Visible = false;
                    comboBox1.SelectedIndex = 1;
                    comboBox1.SelectedIndex = 0;
                    textBox4.Text = "محاسبه با موفقیت انجام شد. حال می توانید از منو فایل آن را پرینت یا در اکسل ذخیره نمایید.";
                    comboBox1.Enabled = true;
                    #endregion
                }
                #endregion
            }
        }
        private void خروجToolStripMenuItem_Click(object sender, EventArgs e)
        {
           Application.Exit();
        }

        private void دربارهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Resets only on Yes; No leaves the matrix untouched.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (dialog == DialogResult.Yes)
            {
                reset_matris();   
            }
            else if (dialog == DialogResult.No)
            {
            } 
        }
        public void reset_matris()
        {
            comboBox1.Enabled = false;

            radioButton2.Checked = true;
            progressBar1.Visible = true;
            textBox1.Text = "";
            textBox2.Text = "";
            create_matris = false;
            #region حذف متن هایها
            for (int yy = 9; yy <= y + 8; yy++)
            {
                CheckBox direction_box = this.Controls.Find("chk" + (yy - 8), true).FirstOrDefault() as CheckBox;
                TextBox weight_box = this.Controls.Find("tbv" + yy, true).FirstOrDefault() as TextBox;
                TextBox name_box = this.Controls.Find("tbsatr" + yy, true).FirstOrDefault() as TextBox;
                panel1.Controls.Remove(direction_box);
                direction_box?.Dispose();
                panel1.Controls.Remove(weight_box);
                weight_box?.Dispose();
                panel1.Controls.Remove(name_box);
                name_box?.Dispose();
                for (int xx = 9; xx <= x + 8; xx++)
                {
                    TextBox cell_box = this.Controls.Find("tb" + xx + "-" + yy, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Remove(cell_box);
                    cell_box?.Dispose();
                }
                progressBar1.Value = (yy * 100) / (y + 8);
            }
            for (int xx = 9; xx <= x + 8; xx++)
            {                
                // Ranking boxes exist only after a successful calculation, which is what
                // calculation_done records.
                if (calculation_done == true)
                {
                    TextBox name_slot = this.Controls.Find("tbnnn" + xx, true).FirstOrDefault() as TextBox;
                    TextBox score_slot = this.Controls.Find("tbnr" + xx, true).FirstOrDefault() as TextBox;
                    panel2.Controls.Remove(name_slot);
                    name_slot?.Dispose();
                    panel2.Controls.Remove(score_slot);
                    score_slot?.Dispose();
                }
                TextBox name_box = this.Controls.Find("tbsoton" + xx, true).FirstOrDefault() as TextBox;
                panel1.Controls.Remove(name_box);
                name_box?.Dispose();
                progressBar1.Value = (xx * 100) / (x + 8);
            }
            #endregion
            x = 0;
            y = 0;
            progressBar1.Visible = false;
            calculation_done = false;
            // Clears every chart series so no result from the discarded matrix stays visible.
            chart1.Series.Clear();
            textBox4.Text = "  برای شروع تعداد گزینه و تعداد معیار را وارد و ماتریس را بسازید. ";
        }

        private void chart1_Click(object sender, EventArgs e)
        {
        }

        private void lineShape3_Click(object sender, EventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {
            new_satr();
        }

        /// <summary>
        /// Adds one alternative row. The limit check uses a non-short-circuit &amp;, so textBox1 is
        /// parsed even when the setting tbs matches. With any other value, more than 4 alternatives
        /// are refused.
        /// </summary>
        private void new_satr()
        {

            if (create_matris == false)
            { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
            else if (Properties.Settings.Default.tbs != "EL110" & int.Parse(textBox1.Text) > 4)
            { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان"); }
            else
            {
                progressBar1.Visible = true;
                // x is updated through textBox1, and x1 is the new row's control index. The name
                // box sits 25 px below the previous alternative's name box, which must already
                // exist.
                textBox1.Text = ((x + 1)).ToString();
                x = int.Parse(textBox1.Text);
                int x1 = int.Parse(textBox1.Text) + 8;
                TextBox new_name = new TextBox();
                new_name.Size = new Size(cell_width, 20);
                TextBox prev_name = this.Controls.Find("tbsoton" + (x1 - 1), true).FirstOrDefault() as TextBox;
                new_name.Location = new Point((prev_name.Location.X), (prev_name.Location.Y) + 25);
                new_name.BackColor = Color.Aqua;
                new_name.Name = "tbsoton" + (x1);
                new_name.Text = "گزینه" + (x1 - 8);
                panel1.Controls.Add(new_name);
                for (int yy = 9; yy <= y + 8; yy++)
                {
                    // Each cell takes the X of the cell above it and the Y of the new row, and shows
                    // the alternative's number as default text, so the third alternative's cells
                    // show 3.
                    TextBox new_cell = new TextBox();
                    new_cell.Size = new Size(cell_width, 20);
                    new_cell.Font = new Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    TextBox cell_above = this.Controls.Find("tb" + (x1 - 1) + "-" + yy, true).FirstOrDefault() as TextBox;
                    new_cell.Location = new Point((cell_above.Location.X), (prev_name.Location.Y) + 25);
                    new_cell.Name = "tb" + x1 + "-" + yy;
                    new_cell.Text = (x1 - 8).ToString();  
                    new_cell.RightToLeft = RightToLeft.No;
                    panel1.Controls.Add(new_cell);
                    progressBar1.Value = (yy * 100) / (y + 8);
                }
            }
            // These two lines run even after a refusal message.
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
            progressBar1.Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            build_matris();
        }

        /// <summary>
        /// Builds a new matrix of textBox1 alternatives and textBox2 criteria. Only the first
        /// weight, criterion name, alternative name and the first criterion's cells (index 9) are
        /// made here; BG_DoWork grows the rest from them, in the background, or at once when a
        /// file is being opened.
        /// </summary>
        public void build_matris()
        {
            int xx, yy;
            if (create_matris == true)
            { MessageBox.Show("ماتریس قبلا ساخته شده است. برای ساخت ماتریس جدید ابتدا ماتریس فعلی را پاک نمایید", "خطا"); }
            else if (!int.TryParse(textBox1.Text, out xx) || !int.TryParse(textBox2.Text, out yy) || xx < 2 || yy < 2)
            { MessageBox.Show("تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید", "خطا"); }
            else if (Properties.Settings.Default.tbs != "EL110" & (xx > 4 | yy > 4))
            { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان"); }
            else
            {
                x = xx;
                y = yy;
                Func<string, int, int, TextBox> seed = (name, left, top) =>
                {
                    TextBox tb = new TextBox();
                    tb.Size = new Size(cell_width, 20);
                    tb.Location = new Point(left, top);
                    tb.Name = name;
                    tb.KeyDown += new KeyEventHandler(box_KeyDown);
                    panel1.Controls.Add(tb);
                    return tb;
                };
                TextBox tbv = seed("tbv9", 100, 5);
                tbv.BackColor = Color.Azure;
                tbv.RightToLeft = RightToLeft.No;
                TextBox tbsatr = seed("tbsatr9", 100, 30);
                tbsatr.BackColor = Color.Aqua;
                tbsatr.Text = "معیار1";
                TextBox tbsoton = seed("tbsoton9", 20, 75);
                tbsoton.BackColor = Color.Aqua;
                tbsoton.Text = "گزینه1";
                for (int x1 = 9; x1 <= x + 8; x1++)
                {
                    TextBox tb = seed("tb" + x1 + "-9", 100, 75 + (x1 - 9) * 25);
                    tb.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    tb.RightToLeft = RightToLeft.No;
                }
                create_matris = true;
                // Opening a file fills the boxes right after this call, so they are built at once.
                if (open_file)
                {
                    BG_DoWork(BG, new System.ComponentModel.DoWorkEventArgs(null));
                    open_file = false;
                }
                else
                {
                    BG.RunWorkerAsync();
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            new_soton();
        }

        /// <summary>
        /// Adds one criterion column, with the same setting-based limit of 4 applied to textBox2.
        /// </summary>
        private void new_soton()
          {
            if (create_matris == false)
                 { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
             else if (Properties.Settings.Default.tbs != "EL110" & int.Parse(textBox2.Text) > 4)
            { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان"); }
            else
            {
                textBox2.Text = ((y+1)).ToString();
                y = int.Parse(textBox2.Text);
                progressBar1.Visible = true;
                int y1 = int.Parse(textBox2.Text) + 8;
                TextBox new_name = new TextBox();
                new_name.Size = new Size(cell_width, 20);
                TextBox prev_name = this.Controls.Find("tbsatr" + (y1 - 1), true).FirstOrDefault() as TextBox;
                // The criterion name box and the weight box are each placed 80 px right of the
                // previous criterion's boxes, which must already exist.
                new_name.Location = new Point((prev_name.Location.X)+80, (prev_name.Location.Y) );
                new_name.BackColor = Color.Aqua;
                new_name.Name = "tbsatr" + (y1);
                new_name.Text = "معیار" + (y1 - 8);
                panel1.Controls.Add(new_name);
                
                TextBox new_weight = new TextBox();
                new_weight.Size = new Size(cell_width, 20);
                TextBox prev_weight = this.Controls.Find("tbv" + (y1 - 1), true).FirstOrDefault() as TextBox;
                new_weight.Location = new Point((prev_weight.Location.X) + 80, (prev_weight.Location.Y));
                new_weight.BackColor = Color.Azure;
                new_weight.RightToLeft = RightToLeft.No;
                new_weight.Name = "tbv" + (y1);
                // A new criterion starts with a weight of 0.11111, so it passes the weight check
                // without editing.
                new_weight.Text = "0.11111";
                panel1.Controls.Add(new_weight);



                for (int xx = 9; xx <= x + 8; xx++)
                {
                    // Each cell is 80 px right of the previous criterion's name and 45 px below it
                    // for the first alternative (xx=9 gives -5+2*25), then 25 px lower for each
                    // further alternative.
                    TextBox new_cell = new TextBox();
                    new_cell.Size = new Size(cell_width, 20);
                    new_cell.Font = new Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    new_cell.Location = new Point((prev_name.Location.X)+80, (prev_name.Location.Y) - 5 + (xx - 7) * 25);

                    new_cell.Name = "tb" + xx + "-" + y1;
                    new_cell.Text = (y1 - 8).ToString();
                    new_cell.RightToLeft = RightToLeft.No;
                    panel1.Controls.Add(new_cell);
                    progressBar1.Value = (xx * 100) / (x + 8);
                }

                // Checkboxes use 1-based criterion numbers, so the new one is chk{y1-8}, placed 80
                // px right of chk{y1-9}. It starts unchecked, which makes the criterion concordant
                // when the other alternative's value is at most the row's own.
                CheckBox new_direction = new CheckBox();
                CheckBox prev_direction = this.Controls.Find("chk" + (y1 - 9), true).FirstOrDefault() as CheckBox;
                new_direction.Location = new Point((prev_direction.Location.X) + 80, (prev_direction.Location.Y));
                new_direction.Name = "chk" + (y1 - 8);
                new_direction.CheckAlign = ContentAlignment.MiddleRight;
                panel1.Controls.Add(new_direction);
            }
            progressBar1.Visible = false;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }
        #endregion

        private void button6_Click(object sender, EventArgs e)
        { 
            remove_satr();
        }
    }
}
