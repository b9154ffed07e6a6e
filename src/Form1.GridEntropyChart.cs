/*
 * Handles the main form's menu commands, the grid of text boxes that holds the decision matrix,
 * entropy weighting and the result charts. Every grid box is reached by name through
 * Controls.Find, with names built from an alternative index and a criterion index that both start
 * at 9, so x alternatives run 9..x+8 and y criteria run 9..y+8. The shared fields x, y and
 * cell_width fix the grid size and box width, while calculation_done, decision_values,
 * normalized_values, weighted_values and dominance_counts are only read here. BG_DoWork extends
 * the grid from its first row and column on a worker thread, BG_RunWorkerCompleted reacts to its
 * outcome, and box_KeyDown lets Enter follow the tab order that BG_DoWork assigns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;

namespace topsis3
{
    public partial class Form1 : Form
    {
        private void تاپسیسچیستToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing a URL to Process.Start with the default shell execution opens it in the
            // system's default browser.
            Process.Start("http://www.decision-tools.example");
        }

        private void گزارشاشکالToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("هر گونه خطایی را به ایمیل زیر اطلاع دهید \n ایمیل : support@decision-tools.example", "گزارش خطا");
        }

        private void جدیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid is cleared through reset_matris only on Yes; No leaves everything as it is.
            DialogResult dialog = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (dialog == DialogResult.Yes)
            {
                this.reset_matris();
            }
            else if (dialog == DialogResult.No) { }
        }

        private void ماشینحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the process named calc through the shell and does not wait for it.
            Process.Start("calc");
        }

        private void button8_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void تقویمToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the main form stays blocked until Form4 is closed.
            Form4 f = new Form4();
            f.ShowDialog();
        }

        private void دربارهToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            AboutBox1 f = new AboutBox1();
            f.ShowDialog();
        }

        private void خریدنرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows a message when the stored tbs setting equals the fixed value; otherwise opens
            // Form5 modally and then a web page.
            if (Properties.Settings.Default.tbs == "EL110")
            {
                MessageBox.Show("نرم افزار شما فعال است");
            }
            else
            {
                Form5 f = new Form5();
                f.ShowDialog();
                // Because ShowDialog blocks, this page opens only after Form5 has been closed.
                Process.Start("http://decision-tools.example/electre/90-electre-solver/534-electre-solver.html");
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting e.Cancel on No keeps the form open; Yes lets the close go ahead.
            DialogResult dialog = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (dialog == DialogResult.Yes)
            { }
            else if (dialog == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Widens every matrix box by one pixel, up to 80; button9 narrows them down to 50. The
        /// tbnnn and tbnr boxes are resized only when calculation_done is set, since they exist only
        /// after a calculation. The progress value stays below 100 because the divisor is count +
        /// 8.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            if (cell_width < 80)
            {
                cell_width++;
                // Each criterion's name box and weight box are resized together, then every cell
                // of that criterion across all alternatives.
                for (int h1 = 9; h1 <= y + 8; h1++)
                {
                    TextBox weight_box = Controls.Find("tbv" + h1, true).FirstOrDefault() as TextBox;
                    TextBox name_box = Controls.Find("tbsatr" + h1, true).FirstOrDefault() as TextBox;
                    name_box.Size = weight_box.Size = new Size(cell_width, 20);
                    for (int x1 = 9; x1 <= x + 8; x1++)
                    {
                        TextBox cell_box = Controls.Find("tb" + x1 + "-" + h1, true).FirstOrDefault() as TextBox;
                        cell_box.Size = new Size(cell_width, 20);
                    }
                    // With y = 3 the last pass gives 3 * 100 / 11 = 27.
                    progressBar1.Value = (h1 - 8) * 100 / (y + 8);
                }
                // Alternative-side boxes are handled in a second pass so their count follows x,
                // not y.
                for (int x1 = 9; x1 <= x + 8; x1++)
                {
                    if (calculation_done)
                    {
                        TextBox name_slot = Controls.Find("tbnnn" + x1, true).FirstOrDefault() as TextBox;
                        TextBox score_slot = Controls.Find("tbnr" + x1, true).FirstOrDefault() as TextBox;
                        score_slot.Size = name_slot.Size = new Size(cell_width, 20);
                    }
                    TextBox name_box = Controls.Find("tbsoton" + x1, true).FirstOrDefault() as TextBox;
                    name_box.Size = new Size(cell_width, 20);
                    progressBar1.Value = (x1 - 8) * 100 / (x + 8);
                }
                // The new width is echoed in textBox3. At the 80 limit nothing is resized and the
                // progress bar only flashes.
                textBox3.Text = cell_width.ToString();
            }
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Mirrors button8_Click_1 but shrinks every box by one pixel; at 51 it goes to 50, and at
        /// 50 nothing changes.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            if (cell_width > 50)
            {
                cell_width--;
                for (int h1 = 9; h1 <= y + 8; h1++)
                {
                    TextBox weight_box = Controls.Find("tbv" + h1, true).FirstOrDefault() as TextBox;
                    TextBox name_box = Controls.Find("tbsatr" + h1, true).FirstOrDefault() as TextBox;
                    name_box.Size = weight_box.Size = new Size(cell_width, 20);
                    for (int x1 = 9; x1 <= x + 8; x1++)
                    {
                        TextBox cell_box = Controls.Find("tb" + x1 + "-" + h1, true).FirstOrDefault() as TextBox;
                        cell_box.Size = new Size(cell_width, 20);
                    }
                    progressBar1.Value = (h1 - 8) * 100 / (y + 8);
                }
                for (int x1 = 9; x1 <= x + 8; x1++)
                {
                    if (calculation_done)
                    {
                        TextBox name_slot = Controls.Find("tbnnn" + x1, true).FirstOrDefault() as TextBox;
                        TextBox score_slot = Controls.Find("tbnr" + x1, true).FirstOrDefault() as TextBox;
                        score_slot.Size = name_slot.Size = new Size(cell_width, 20);
                    }
                    TextBox name_box = Controls.Find("tbsoton" + x1, true).FirstOrDefault() as TextBox;
                    name_box.Size = new Size(cell_width, 20);
                    progressBar1.Value = (x1 - 8) * 100 / (x + 8);
                }
                textBox3.Text = cell_width.ToString();
            }
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Runs as the BackgroundWorker's DoWork handler, so every change to panel1 and the
        /// progress bar is passed to the UI thread through Invoke. Invoke waits for the UI thread
        /// to finish, so the loop variables captured in each lambda still hold the current
        /// iteration's value when it runs.
        /// </summary>
        private void BG_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                progressBar1.Visible = true;
                // AutoScroll stays off while boxes are added and is turned back on in the last
                // Invoke.
                panel1.AutoScroll = false;
            }));
            // گزینه ها
            int counter;
            int tabindex;
            // Starts at 10 because box 9 of each kind must already exist; each new box is placed
            // from the previous one found by name, and a missing predecessor leaves prev_name
            // null.
            for (int x1 = 10; x1 <= x + 8; x1++)
            {
                TextBox tb_name = new TextBox();
                TextBox prev_name = Controls.Find("tbsoton" + (x1 - 1), true).FirstOrDefault() as TextBox;
                tb_name.Size = new Size(this.cell_width, 20);
                // Alternative name boxes stack downward, 25 pixels apart, at the same X as the
                // first one.
                tb_name.Location = new Point(prev_name.Location.X, (prev_name.Location.Y) + 25);
                tb_name.BackColor = System.Drawing.Color.Aqua;
                tb_name.Name = "tbsoton" + x1;
                tb_name.KeyDown += new KeyEventHandler(box_KeyDown);
                tb_name.Text = "گزینه" + (x1 - 8);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(tb_name);
                    progressBar1.Value = (x1 - 8) * 100 / (x + 8);
                }));
            }
            // معیار ها
            for (int h1 = 10; h1 <= y + 8; h1++)
            {
                TextBox tb_name = new TextBox();
                TextBox prev_name = Controls.Find("tbsatr" + (h1 - 1), true).FirstOrDefault() as TextBox;
                tb_name.Size = new Size(this.cell_width, 20);
                // Criterion name boxes run to the right in fixed 80-pixel steps, whatever
                // cell_width is, so widths up to 80 never overlap.
                tb_name.Location = new Point(prev_name.Location.X + 80, prev_name.Location.Y);
                tb_name.BackColor = System.Drawing.Color.Aqua;
                tb_name.Name = "tbsatr" + h1;
                tb_name.KeyDown+=new KeyEventHandler(box_KeyDown);
                tb_name.Text = "معیار" + (h1 - 8);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(tb_name);
                }));
            }
            //وزن ها
            for (int h1 = 10; h1 <= y + 8; h1++)
            {
                TextBox tb_weight = new TextBox();
                // Weight boxes follow the same 80-pixel rightward steps as the criterion names.
                TextBox prev_weight = Controls.Find("tbv" + (h1 - 1), true).FirstOrDefault() as TextBox;
                tb_weight.Size = new Size(this.cell_width, 20);
                tb_weight.Location = new Point(prev_weight.Location.X + 80, prev_weight.Location.Y);
                tb_weight.BackColor = System.Drawing.Color.Azure;
                tb_weight.RightToLeft = RightToLeft.No;
                tb_weight.Name = "tbv" + h1;
                tb_weight.KeyDown += new KeyEventHandler(box_KeyDown);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(tb_weight);
                }));
            }
            // Criterion 9's cells for every alternative are taken as given, and each further
            // criterion column is placed 80 pixels right of the one before.
            for (int h1 = 10; h1 <= y + 8; h1++)
            {
                for (int x1 = 9; x1 <= x + 8; x1++)
                {
                    // Cancellation is only checked in this cell loop; setting e.Cancel lets
                    // BG_RunWorkerCompleted see the run as cancelled.
                    if (BG.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    TextBox tb = new TextBox();
                    TextBox prev_cell = Controls.Find("tb" + x1 + "-" + (h1 - 1), true).FirstOrDefault() as TextBox;
                    tb.Size = new Size(this.cell_width, 20);
                    tb.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular,
                                GraphicsUnit.Point, ((byte)(0)));
                    tb.Location = new Point(prev_cell.Location.X + 80, prev_cell.Location.Y);
                    tb.Name = "tb" + x1 + "-" + h1;
                    tb.KeyDown+=new KeyEventHandler(box_KeyDown);
                    tb.RightToLeft = RightToLeft.No;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.panel1.Controls.Add(tb);
                        progressBar1.Value = (h1 - 8) * 100 / (y + 8);
                    }));
                }              

            }
            // One check box per criterion, numbered from 1 rather than 9, sitting above each
            // column at the same 80-pixel spacing with a 26-pixel left offset.
            for (int i = 0; i < y; i++)
            {
                CheckBox chk = new CheckBox();
                chk.Top = 56;
                chk.Left = 26 + i * 80;
                chk.Name = "chk" + (i + 1);
                chk.CheckAlign = ContentAlignment.MiddleRight;
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(chk);
                    // For y = 4 the values are 0, 25, 50 and 75.
                    progressBar1.Value = i* 100/ y ;
                }));
            }
            // ترتیب اندیس
            counter = 1000;
            tabindex = 2000;
            var tabindex2 = 3000;
            this.Invoke(new MethodInvoker(() =>
            {
                // The alternative loop runs again on every criterion pass, so each alternative's
                // TabIndex is overwritten and only the last pass counts; with x = 3 and y = 2 they
                // end at 1003..1005, still in order.
                for (int x1 = 9; x1 <= y + 8; x1++)
                {
                    TextBox criterion_name = Controls.Find("tbsatr" + x1, true).FirstOrDefault() as TextBox;
                    criterion_name.TabIndex = tabindex;
                    tabindex++;
                    TextBox weight_box = Controls.Find("tbv" + x1, true).FirstOrDefault() as TextBox;
                    weight_box.TabIndex = tabindex2;
                    tabindex2++;
                    for (int x2 = 9; x2 <= x + 8; x2++)
                    {
                        TextBox alternative_name = Controls.Find("tbsoton" + x2, true).FirstOrDefault() as TextBox;
                        alternative_name.TabIndex = counter;
                        counter++;
                    }
                }
            }));
            this.Invoke(new MethodInvoker(() =>
            {
                this.progressBar1.Visible = false;
                panel1.AutoScroll = true;
                // Shows the finished-build message in textBox4.
                textBox4.Text = "ماتریس با موفقیت ساخته شد. حال ماتریس را مقدار دهی و وزن دهی و سپس روی دکمه محاسبه کلیک نمایید.میتوانید از Enter به جای TAB استفاده نمایید.";
            }));
        }

        private void button10_Click(object sender, EventArgs e)
        {
                
        }

        private void BG_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Copies whatever percentage the worker reports into the progress bar.
            progressBar1.Value = e.ProgressPercentage;
        }

        private void BG_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled build is cleared with reset_matris, since it may have stopped with only
            // some columns added.
            if (e.Cancelled)
            {
                this.reset_matris();
                MessageBox.Show("عملیات لغو گردید", "اعلان");
            }
            else if (e.Error != null)
            {
                // An exception thrown in BG_DoWork arrives here as e.Error, and only its message
                // is shown.
                MessageBox.Show("خطا: " + e.Error.Message);
            }
            else
            {
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // Switching the view rewrites the cells from the stored arrays in row-major order,
            // with criterion as the outer loop. decision_values, normalized_values and weighted_values must therefore hold
            // x*y values in that same order.
            if (comboBox1.SelectedItem.ToString() == "ماتریس تصمیم")
            {
                int q = 0;
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox tb = Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                        tb.Text = decision_values[q].ToString();
                        q++;
                    }
                }
            }
            if (comboBox1.SelectedItem.ToString() == "ماتریس نرمال شده")
            {
                int q = 0;
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox tb = Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                        tb.Text = normalized_values[q].ToString();
                        q++;
                    }
                }
            }
            if (comboBox1.SelectedItem.ToString() == "ماتریس وزن دهی شده")
            {
                int q = 0;
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox tb = Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                        tb.Text = weighted_values[q].ToString();
                        q++;
                    }
                }
            }
            
        }



        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Computes Shannon entropy weights from the grid into the tbv boxes, only when
        /// radioButton1 is checked. The cells are overwritten with shares while it works and then
        /// put back from a snapshot.
        /// </summary>
        public void entropy_weights()
        {
            // The snapshot is taken in criterion-major order before any cell is changed.
            // double.Parse uses the current culture and throws on empty or non-numeric text.
            double[] raw_values = new double[x * y];
            int q = 0;
            for (int i = 9; i <= y + 8; i++)
            {
                for (int j = 9; j <= x + 8; j++)
                {
                    TextBox tb = Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                    raw_values[q] =double.Parse( tb.Text);
                    q++;
                }
            }
            if (radioButton1.Checked)
            {
                for (int h1 = 9; h1 <= y  + 8; h1++)
                {
                    double row_sum = 0;
                   
                    for (int x1 = 9; x1 <= x + 8; x1++)
                    {
                        TextBox cell_box = Controls.Find("tb" + x1 + "-" + h1, true).FirstOrDefault() as TextBox;
                        // A zero becomes 1e-11 so the later Math.Log gets a positive argument;
                        // Math.Log(0) is negative infinity and 0 times that is NaN.
                        if (double.Parse(cell_box.Text) == 0)
                        {
                            
                            cell_box.Text = "0.00000000001";
                        }
                        
                        row_sum += double.Parse(cell_box.Text);
                    }
                   
                    // Each cell becomes its share of the criterion's total: values 2, 3 and 5 sum
                    // to 10 and become 0.2, 0.3 and 0.5.
                    double row_share = 0;
                    for (int x1 = 9; x1 <= x + 8; x1++)
                    {
                        TextBox cell_box = Controls.Find("tb" + x1 + "-" + h1, true).FirstOrDefault() as TextBox;
                        row_share = double.Parse(cell_box.Text) / row_sum;
                        // Shares are stored as text and parsed again in the entropy loop, so the
                        // grid is the only carrier between the two passes.
                        cell_box.Text = row_share.ToString();
                        cell_box.TextAlign = HorizontalAlignment.Left;
                    }
                }
                // اختصاص وزن با تکنیک انتروپی شانون
                double[] weight = new double[y];
                double k = 0;
                double p_abs = 0;
                double diversification_sum = 0;
                for (int h1 = 9; h1 <= y + 8; h1++)
                {
                    double sum_p_ln_p = 0;
                    // k = 1 / ln x scales the entropy into 0..1. With a single alternative ln 1 is
                    // 0, k is infinite and the weights become NaN.
                    k = 1 / (Math.Log(x));
                    for (int x1 = 9; x1 <= x + 8; x1++)
                    {
                        TextBox cell_box = Controls.Find("tb" + x1 + "-" + h1, true).FirstOrDefault() as TextBox;
                        p_abs = double.Parse(cell_box.Text);

                        // The absolute value keeps Math.Log away from negative shares, which would
                        // give NaN.
                        if (p_abs < 0)
                        {
                            p_abs = -1 * p_abs;
                        }
                        // For shares 0.2, 0.3 and 0.5 this sum is about -1.0297; with x = 3, k is
                        // about 0.9102, so row_entropy is about 0.937 and the unnormalized weight
                        // about 0.063.
                        sum_p_ln_p += p_abs * Math.Log(p_abs);
                    }
                    // row_entropy is the entropy of the row, and 1 - row_entropy is its degree of diversification. A
                    // row with equal shares, such as 0.5, 0.5 with x = 2, gives row_entropy = 1 and weight
                    // 0, so that criterion adds nothing to the ranking.
                    double row_entropy = -k * sum_p_ln_p;
                    weight[h1 - 9] = 1 - row_entropy;
                    // The running total of all 1 - row_entropy values is the divisor for the next
                    // loop.
                    diversification_sum += weight[h1 - 9];
                }
                for (int h1 = 9; h1 <= y + 8; h1++)
                {
                    // Dividing by the total of all diversifications makes the weights sum to 1,
                    // before rounding to 6 places. If every row is uniform, diversification_sum is 0 and every
                    // weight becomes NaN.
                    weight[h1 - 9] = Math.Round(weight[h1 - 9] / diversification_sum,6);
                    TextBox tb = Controls.Find("tbv" + h1, true).FirstOrDefault() as TextBox;
                    tb.Text = weight[h1 - 9].ToString();
                }
                // q is reset because it still points past the end of raw_values after the snapshot
                // loop.
                q = 0;
                // The raw values are restored from the snapshot so the grid again shows the
                // decision matrix and not the normalized shares. The bounds come from textBox2 and
                // textBox1, not from y and x, so these must describe the same dimensions or the
                // indexing into raw_values goes wrong.
                for (int i = 9; i <= int.Parse( textBox2.Text) + 8; i++)
                {
                    for (int j = 9; j <= int.Parse(textBox1.Text) + 8; j++)
                    {
                        TextBox tb = Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                        tb.Text = raw_values[q].ToString();
                        q++;
                    }
                }
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            MessageBox.Show("با استفاده از تکنیک انتروپی شانون وزن دهی به صورت خودکار انجام می شود.", "اعلان");
        }

        private void سایتnorvenixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.decision-tools.example/electre");
            Process.Start("http://www.decision-tools.example");
        }

        private void فعالسازینرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {            
        }

        private void button11_Click_1(object sender, EventArgs e)
        {
            // Saves chart1 as an image; the format comes from the chosen filter, not from the file
            // name's extension.
            SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "PNG Image|*.png|JPeg Image|*.jpg";
            sfd.Title = "Save Chart As Image File";
            sfd.FileName = "chart.png";
            DialogResult result = sfd.ShowDialog();
            sfd.RestoreDirectory = true;  
            if (result == DialogResult.OK && sfd.FileName != "")
            {
                try
                {
                    if (sfd.CheckPathExists)
                    {
                        // FilterIndex is 1-based in filter order, so 1 is PNG and 2 is JPEG.
                        if (sfd.FilterIndex == 2)
                        {
                            chart1.SaveImage(sfd.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);
                        }
                        else if (sfd.FilterIndex == 1)
                        {
                            chart1.SaveImage(sfd.FileName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                        }
                    }
                    else
                    {
                        MessageBox.Show("آدرس مورد نظر وجود ندارد");
                    }

                }
                catch (Exception ex)
                {
                    // An exception from SaveImage, such as a write failure, is shown as its
                    // message instead of leaving the handler.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both on checking and unchecking, so the chart is rebuilt on either
        /// change. It plots one column per alternative.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Series.Clear();
            chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            chart1.Titles.Clear();
            chart1.Titles.Add("نمودار مقایسه گزینه ها");
            chart1.Series.Clear();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new
System.Windows.Forms.DataVisualization.Charting.Series();
            series1.ChartType =
System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.IsVisibleInLegend = false;
            // Alternative names from the tbsoton boxes become the X labels, in grid order.
            for (int x1 = 9; x1 <= x + 8; x1++)
            {
                TextBox name_box = Controls.Find("tbsoton" + x1, true).FirstOrDefault() as TextBox;
                string data = name_box.Text;
                // dominance_counts is indexed by alternative position (0..x-1), matching the order of the
                // tbsoton boxes.
                series1.Points.AddXY(data, dominance_counts[x1 - 9]);
            }
            this.chart1.Series.Add(series1);
        }

        /// <summary>
        /// Rebuilds chart1 as one column per criterion, labelled by the criterion name.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            chart1.Titles.Clear();
            chart1.Titles.Add("نمودار مقایسه وزن ها");
            chart1.Series.Clear();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new
System.Windows.Forms.DataVisualization.Charting.Series();
            series1.ChartType =
System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.IsVisibleInLegend = false;
            for (int x1 = 9; x1 <= y + 8; x1++)
            {
                TextBox name_box = Controls.Find("tbsatr" + x1, true).FirstOrDefault() as TextBox;
                TextBox weight_box = Controls.Find("tbv" + x1, true).FirstOrDefault() as TextBox;
                string data = name_box.Text;
                // The Y value is the weight box's text as it stands, so it follows the latest
                // entropy result or manual entry.
                series1.Points.AddXY(data, weight_box.Text);
            }
            this.chart1.Series.Add(series1);
        }

        /// <summary>
        /// Shared by every grid box created in BG_DoWork: Enter moves focus to the next control in
        /// tab order, so it follows the TabIndex numbering set there.
        /// </summary>
        private void box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // At the last control GetNextControl returns null, and Enter is then left
                // unhandled.
                if (GetNextControl(ActiveControl, true) != null)
                {
                    e.Handled = true;
                    GetNextControl(ActiveControl, true).Focus();
                }
            }
        }

        /// <summary>
        /// Gives textBox1 the same Enter-to-next behaviour as the grid boxes.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (GetNextControl(ActiveControl, true) != null)
                {
                    e.Handled = true;
                    GetNextControl(ActiveControl, true).Focus();
                }
            }
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
            // Opens Form2 modally unless the tbs setting already holds the fixed value, in which
            // case only a message is shown.
            if (Properties.Settings.Default.tbs != "EL110")
            {
                Form2 f2 = new Form2();
                f2.ShowDialog();
            }
            else
            {
                MessageBox.Show("نرم افزار شما فعال گردیده است");
            }

        }
    }
}
