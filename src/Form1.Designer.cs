namespace topsis3
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.فایلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جدیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بازکردنToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ذخیرهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ذخیرهدروردToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ذخیرهماتریسهادراکسلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسنرمالشدهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسوزینToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسهماهنگیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسناهماهنگیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسبولینیهماهنگیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسبولینیناهماهنگیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماتریسچیرگینهاییToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.چToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.خروجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ویرایشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اضافهکردنگزینهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اضافهکردنمعیارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حذفگزینهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حذفمعیارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ابزارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماشینحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تقویمToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.راهنماToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تاپسیسچیستToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سایتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.گزارشاشکالToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.خریدنرمافزارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.دربارهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.دربارهToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button12 = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button10 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.button11 = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.BG = new System.ComponentModel.BackgroundWorker();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فایلToolStripMenuItem,
            this.ویرایشToolStripMenuItem,
            this.ابزارToolStripMenuItem,
            this.راهنماToolStripMenuItem,
            this.دربارهToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 21;
            // 
            // فایلToolStripMenuItem
            // 
            this.فایلToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.جدیدToolStripMenuItem,
            this.بازکردنToolStripMenuItem,
            this.ذخیرهToolStripMenuItem,
            this.ذخیرهدروردToolStripMenuItem,
            this.ذخیرهماتریسهادراکسلToolStripMenuItem,
            this.چToolStripMenuItem,
            this.خروجToolStripMenuItem});
            this.فایلToolStripMenuItem.Name = "فایلToolStripMenuItem";
            this.فایلToolStripMenuItem.Text = "فایل";
            // 
            // جدیدToolStripMenuItem
            // 
            this.جدیدToolStripMenuItem.Name = "جدیدToolStripMenuItem";
            this.جدیدToolStripMenuItem.Text = "جدید";
            this.جدیدToolStripMenuItem.Click += new System.EventHandler(this.جدیدToolStripMenuItem_Click);
            // 
            // بازکردنToolStripMenuItem
            // 
            this.بازکردنToolStripMenuItem.Name = "بازکردنToolStripMenuItem";
            this.بازکردنToolStripMenuItem.Text = "باز کردن از اکسل";
            this.بازکردنToolStripMenuItem.Click += new System.EventHandler(this.بازکردنToolStripMenuItem_Click);
            // 
            // ذخیرهToolStripMenuItem
            // 
            this.ذخیرهToolStripMenuItem.Name = "ذخیرهToolStripMenuItem";
            this.ذخیرهToolStripMenuItem.Text = "ذخیره در اکسل";
            this.ذخیرهToolStripMenuItem.Click += new System.EventHandler(this.ذخیرهToolStripMenuItem_Click);
            // 
            // ذخیرهدروردToolStripMenuItem
            // 
            this.ذخیرهدروردToolStripMenuItem.Name = "ذخیرهدروردToolStripMenuItem";
            this.ذخیرهدروردToolStripMenuItem.Text = "ذخیره گزارش در ورد";
            this.ذخیرهدروردToolStripMenuItem.Click += new System.EventHandler(this.ذخیرهدروردToolStripMenuItem_Click);
            // 
            // ذخیرهماتریسهادراکسلToolStripMenuItem
            // 
            this.ذخیرهماتریسهادراکسلToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ماتریسنرمالشدهToolStripMenuItem,
            this.ماتریسوزینToolStripMenuItem,
            this.ماتریسهماهنگیToolStripMenuItem,
            this.ماتریسناهماهنگیToolStripMenuItem,
            this.ماتریسبولینیهماهنگیToolStripMenuItem,
            this.ماتریسبولینیناهماهنگیToolStripMenuItem,
            this.ماتریسچیرگینهاییToolStripMenuItem});
            this.ذخیرهماتریسهادراکسلToolStripMenuItem.Name = "ذخیرهماتریسهادراکسلToolStripMenuItem";
            this.ذخیرهماتریسهادراکسلToolStripMenuItem.Text = "ذخیره ماتریس ها در اکسل";
            // 
            // ماتریسنرمالشدهToolStripMenuItem
            // 
            this.ماتریسنرمالشدهToolStripMenuItem.Name = "ماتریسنرمالشدهToolStripMenuItem";
            this.ماتریسنرمالشدهToolStripMenuItem.Text = "ماتریس نرمال شده";
            this.ماتریسنرمالشدهToolStripMenuItem.Click += new System.EventHandler(this.ماتریسنرمالشدهToolStripMenuItem_Click);
            // 
            // ماتریسوزینToolStripMenuItem
            // 
            this.ماتریسوزینToolStripMenuItem.Name = "ماتریسوزینToolStripMenuItem";
            this.ماتریسوزینToolStripMenuItem.Text = "ماتریس وزین";
            this.ماتریسوزینToolStripMenuItem.Click += new System.EventHandler(this.ماتریسوزینToolStripMenuItem_Click);
            // 
            // ماتریسهماهنگیToolStripMenuItem
            // 
            this.ماتریسهماهنگیToolStripMenuItem.Name = "ماتریسهماهنگیToolStripMenuItem";
            this.ماتریسهماهنگیToolStripMenuItem.Text = "ماتریس هماهنگی";
            this.ماتریسهماهنگیToolStripMenuItem.Click += new System.EventHandler(this.ماتریسهماهنگیToolStripMenuItem_Click);
            // 
            // ماتریسناهماهنگیToolStripMenuItem
            // 
            this.ماتریسناهماهنگیToolStripMenuItem.Name = "ماتریسناهماهنگیToolStripMenuItem";
            this.ماتریسناهماهنگیToolStripMenuItem.Text = "ماتریس ناهماهنگی";
            this.ماتریسناهماهنگیToolStripMenuItem.Click += new System.EventHandler(this.ماتریسناهماهنگیToolStripMenuItem_Click);
            // 
            // ماتریسبولینیهماهنگیToolStripMenuItem
            // 
            this.ماتریسبولینیهماهنگیToolStripMenuItem.Name = "ماتریسبولینیهماهنگیToolStripMenuItem";
            this.ماتریسبولینیهماهنگیToolStripMenuItem.Text = "ماتریس بولینی هماهنگی";
            this.ماتریسبولینیهماهنگیToolStripMenuItem.Click += new System.EventHandler(this.ماتریسبولینیهماهنگیToolStripMenuItem_Click);
            // 
            // ماتریسبولینیناهماهنگیToolStripMenuItem
            // 
            this.ماتریسبولینیناهماهنگیToolStripMenuItem.Name = "ماتریسبولینیناهماهنگیToolStripMenuItem";
            this.ماتریسبولینیناهماهنگیToolStripMenuItem.Text = "ماتریس بولینی ناهماهنگی";
            this.ماتریسبولینیناهماهنگیToolStripMenuItem.Click += new System.EventHandler(this.ماتریسبولینیناهماهنگیToolStripMenuItem_Click);
            // 
            // ماتریسچیرگینهاییToolStripMenuItem
            // 
            this.ماتریسچیرگینهاییToolStripMenuItem.Name = "ماتریسچیرگینهاییToolStripMenuItem";
            this.ماتریسچیرگینهاییToolStripMenuItem.Text = "ماتریس چیرگی نهایی";
            this.ماتریسچیرگینهاییToolStripMenuItem.Click += new System.EventHandler(this.ماتریسچیرگینهاییToolStripMenuItem_Click);
            // 
            // چToolStripMenuItem
            // 
            this.چToolStripMenuItem.Name = "چToolStripMenuItem";
            this.چToolStripMenuItem.Text = "چاپ";
            this.چToolStripMenuItem.Click += new System.EventHandler(this.چToolStripMenuItem_Click);
            // 
            // خروجToolStripMenuItem
            // 
            this.خروجToolStripMenuItem.Name = "خروجToolStripMenuItem";
            this.خروجToolStripMenuItem.Text = "خروج";
            this.خروجToolStripMenuItem.Click += new System.EventHandler(this.خروجToolStripMenuItem_Click);
            // 
            // ویرایشToolStripMenuItem
            // 
            this.ویرایشToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.اضافهکردنگزینهToolStripMenuItem,
            this.اضافهکردنمعیارToolStripMenuItem,
            this.حذفگزینهToolStripMenuItem,
            this.حذفمعیارToolStripMenuItem});
            this.ویرایشToolStripMenuItem.Name = "ویرایشToolStripMenuItem";
            this.ویرایشToolStripMenuItem.Text = "ویرایش";
            // 
            // اضافهکردنگزینهToolStripMenuItem
            // 
            this.اضافهکردنگزینهToolStripMenuItem.Name = "اضافهکردنگزینهToolStripMenuItem";
            this.اضافهکردنگزینهToolStripMenuItem.Text = "اضافه کردن گزینه";
            this.اضافهکردنگزینهToolStripMenuItem.Click += new System.EventHandler(this.اضافهکردنگزینهToolStripMenuItem_Click);
            // 
            // اضافهکردنمعیارToolStripMenuItem
            // 
            this.اضافهکردنمعیارToolStripMenuItem.Name = "اضافهکردنمعیارToolStripMenuItem";
            this.اضافهکردنمعیارToolStripMenuItem.Text = "اضافه کردن معیار";
            this.اضافهکردنمعیارToolStripMenuItem.Click += new System.EventHandler(this.اضافهکردنمعیارToolStripMenuItem_Click);
            // 
            // حذفگزینهToolStripMenuItem
            // 
            this.حذفگزینهToolStripMenuItem.Name = "حذفگزینهToolStripMenuItem";
            this.حذفگزینهToolStripMenuItem.Text = "حذف گزینه";
            this.حذفگزینهToolStripMenuItem.Click += new System.EventHandler(this.حذفگزینهToolStripMenuItem_Click);
            // 
            // حذفمعیارToolStripMenuItem
            // 
            this.حذفمعیارToolStripMenuItem.Name = "حذفمعیارToolStripMenuItem";
            this.حذفمعیارToolStripMenuItem.Text = "حذف معیار";
            this.حذفمعیارToolStripMenuItem.Click += new System.EventHandler(this.حذفمعیارToolStripMenuItem_Click);
            // 
            // ابزارToolStripMenuItem
            // 
            this.ابزارToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ماشینحسابToolStripMenuItem,
            this.تقویمToolStripMenuItem});
            this.ابزارToolStripMenuItem.Name = "ابزارToolStripMenuItem";
            this.ابزارToolStripMenuItem.Text = "ابزار";
            // 
            // ماشینحسابToolStripMenuItem
            // 
            this.ماشینحسابToolStripMenuItem.Name = "ماشینحسابToolStripMenuItem";
            this.ماشینحسابToolStripMenuItem.Text = "ماشین حساب";
            this.ماشینحسابToolStripMenuItem.Click += new System.EventHandler(this.ماشینحسابToolStripMenuItem_Click);
            // 
            // تقویمToolStripMenuItem
            // 
            this.تقویمToolStripMenuItem.Name = "تقویمToolStripMenuItem";
            this.تقویمToolStripMenuItem.Text = "تقویم";
            this.تقویمToolStripMenuItem.Click += new System.EventHandler(this.تقویمToolStripMenuItem_Click);
            // 
            // راهنماToolStripMenuItem
            // 
            this.راهنماToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تاپسیسچیستToolStripMenuItem,
            this.سایتToolStripMenuItem,
            this.گزارشاشکالToolStripMenuItem,
            this.خریدنرمافزارToolStripMenuItem});
            this.راهنماToolStripMenuItem.Name = "راهنماToolStripMenuItem";
            this.راهنماToolStripMenuItem.Text = "راهنما";
            // 
            // تاپسیسچیستToolStripMenuItem
            // 
            this.تاپسیسچیستToolStripMenuItem.Name = "تاپسیسچیستToolStripMenuItem";
            this.تاپسیسچیستToolStripMenuItem.Text = "این روش چیست؟";
            this.تاپسیسچیستToolStripMenuItem.Click += new System.EventHandler(this.تاپسیسچیستToolStripMenuItem_Click);
            // 
            // سایتToolStripMenuItem
            // 
            this.سایتToolStripMenuItem.Name = "سایتToolStripMenuItem";
            this.سایتToolStripMenuItem.Text = "سایت سازنده";
            this.سایتToolStripMenuItem.Click += new System.EventHandler(this.سایتnorvenixToolStripMenuItem_Click);
            // 
            // گزارشاشکالToolStripMenuItem
            // 
            this.گزارشاشکالToolStripMenuItem.Name = "گزارشاشکالToolStripMenuItem";
            this.گزارشاشکالToolStripMenuItem.Text = "گزارش اشکال";
            this.گزارشاشکالToolStripMenuItem.Click += new System.EventHandler(this.گزارشاشکالToolStripMenuItem_Click);
            // 
            // خریدنرمافزارToolStripMenuItem
            // 
            this.خریدنرمافزارToolStripMenuItem.Name = "خریدنرمافزارToolStripMenuItem";
            this.خریدنرمافزارToolStripMenuItem.Text = "خرید نرم افزار";
            this.خریدنرمافزارToolStripMenuItem.Click += new System.EventHandler(this.خریدنرمافزارToolStripMenuItem_Click);
            // 
            // دربارهToolStripMenuItem
            // 
            this.دربارهToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.دربارهToolStripMenuItem1});
            this.دربارهToolStripMenuItem.Name = "دربارهToolStripMenuItem";
            this.دربارهToolStripMenuItem.Text = "درباره";
            this.دربارهToolStripMenuItem.Click += new System.EventHandler(this.دربارهToolStripMenuItem_Click);
            // 
            // دربارهToolStripMenuItem1
            // 
            this.دربارهToolStripMenuItem1.Name = "دربارهToolStripMenuItem1";
            this.دربارهToolStripMenuItem1.Text = "درباره برنامه";
            this.دربارهToolStripMenuItem1.Click += new System.EventHandler(this.دربارهToolStripMenuItem_Click_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 35);
            this.label1.Name = "label1";
            this.label1.Text = "تعداد گزینه ها";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(130, 32);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 62);
            this.label2.Name = "label2";
            this.label2.Text = "تعداد معیار ها";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(130, 59);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(90, 20);
            this.textBox2.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 88);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(210, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "ساخت ماتریس";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(10, 120);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(105, 28);
            this.button5.TabIndex = 3;
            this.button5.Text = "اضافه کردن گزینه";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(115, 120);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(105, 28);
            this.button4.TabIndex = 4;
            this.button4.Text = "اضافه کردن معیار";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(10, 150);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(105, 28);
            this.button6.TabIndex = 5;
            this.button6.Text = "حذف گزینه";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(115, 150);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(105, 28);
            this.button7.TabIndex = 6;
            this.button7.Text = "حذف معیار";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(10, 180);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(210, 28);
            this.button3.TabIndex = 7;
            this.button3.Text = "ماتریس جدید";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.button12);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(10, 212);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 75);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "روش وزن دهی";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "آنتروپی شانون";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(170, 17);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(28, 24);
            this.button12.TabIndex = 1;
            this.button12.Text = "?";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button11_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(10, 46);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "وزن دهی دستی";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 293);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(210, 35);
            this.button2.TabIndex = 9;
            this.button2.Text = "محاسبه";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 340);
            this.label3.Name = "label3";
            this.label3.Text = "عرض خانه ها";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(100, 337);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(40, 20);
            this.textBox3.TabIndex = 10;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(145, 335);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(35, 24);
            this.button9.TabIndex = 11;
            this.button9.Text = "-";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(185, 335);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(35, 24);
            this.button8.TabIndex = 12;
            this.button8.Text = "+";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 368);
            this.label4.Name = "label4";
            this.label4.Text = "نمایش ماتریس";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "ماتریس تصمیم",
            "ماتریس نرمال شده",
            "ماتریس وزن دهی شده"});
            this.comboBox1.Location = new System.Drawing.Point(10, 386);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(210, 21);
            this.comboBox1.TabIndex = 13;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(10, 418);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(210, 28);
            this.button10.TabIndex = 14;
            this.button10.Text = "فعال سازی نرم افزار";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click_1);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 455);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(210, 20);
            this.progressBar1.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(240, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(750, 60);
            this.panel2.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 10);
            this.label5.Name = "label5";
            this.label5.Text = "نتیجه";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 35);
            this.label6.Name = "label6";
            this.label6.Text = "تعداد چیرگی";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(240, 97);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 300);
            this.panel1.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 8);
            this.label7.Name = "label7";
            this.label7.Text = "وزن ها";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 33);
            this.label8.Name = "label8";
            this.label8.Text = "نام معیار";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 58);
            this.label9.Name = "label9";
            this.label9.Text = "نامساعد؟";
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(240, 402);
            this.chart1.Name = "chart1";
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(560, 230);
            this.chart1.TabIndex = 18;
            this.chart1.Text = "chart1";
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.button11);
            this.groupBox2.Location = new System.Drawing.Point(810, 402);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(180, 115);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "نمودار";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(10, 20);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabIndex = 0;
            this.radioButton3.Text = "نمودار گزینه ها";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(10, 46);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabIndex = 1;
            this.radioButton4.Text = "نمودار وزن ها";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(10, 75);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(160, 28);
            this.button11.TabIndex = 2;
            this.button11.Text = "ذخیره تصویر نمودار";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(10, 640);
            this.textBox4.Name = "textBox4";
            this.textBox4.Multiline = true;
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(980, 50);
            this.textBox4.TabIndex = 20;
            // 
            // BG
            // 
            this.BG.WorkerReportsProgress = true;
            this.BG.WorkerSupportsCancellation = true;
            this.BG.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BG_DoWork);
            this.BG.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BG_ProgressChanged);
            this.BG.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BG_RunWorkerCompleted);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تصمیم گیری چند معیاره";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem فایلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جدیدToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem بازکردنToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ذخیرهToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ذخیرهدروردToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ذخیرهماتریسهادراکسلToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسنرمالشدهToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسوزینToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسهماهنگیToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسناهماهنگیToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسبولینیهماهنگیToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسبولینیناهماهنگیToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماتریسچیرگینهاییToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem چToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem خروجToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ویرایشToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem اضافهکردنگزینهToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem اضافهکردنمعیارToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem حذفگزینهToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem حذفمعیارToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ابزارToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ماشینحسابToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تقویمToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem راهنماToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem تاپسیسچیستToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem سایتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem گزارشاشکالToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem خریدنرمافزارToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem دربارهToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem دربارهToolStripMenuItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textBox4;
        private System.ComponentModel.BackgroundWorker BG;
        private System.Windows.Forms.PrintDialog printDialog1;
    }
}
