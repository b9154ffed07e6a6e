using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using topsis3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace topsis3.Tests
{
    /// <summary>
    /// Drives the real program on one UI thread, as a user would: it starts Form1 as Program
    /// does, clicks its buttons and menu items, and answers every modal window that opens (message
    /// boxes, the program's own dialogs and file dialogs), recording what each one showed.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly Control marshal;

        /// <summary>The texts of the message boxes, and "Name: texts" of the other windows, in order.</summary>
        public static readonly List<string> Shown = new List<string>();
        /// <summary>Answers to Yes/No message boxes, in order; Yes when none is left.</summary>
        public static readonly Queue<DialogResult> Replies = new Queue<DialogResult>();
        /// <summary>The path typed into the next file dialog.</summary>
        public static string FileName;

        static Ui()
        {
            Control ready = null;
            Thread thread = new Thread(() =>
            {
                Control control = new Control();
                control.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                ready = control;
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            while (Volatile.Read(ref ready) == null)
            {
                Thread.Sleep(10);
            }
            marshal = ready;
        }

        /// <summary>Runs a test's body on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            marshal.Invoke((MethodInvoker)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        static void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                CommonDialog dialog = form.GetType().GetField("owner", Private)?.GetValue(form) as CommonDialog;
                if (text != null)
                {
                    Shown.Add((string)text.GetValue(form));
                    bool yesNo = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", Private).GetValue(form) == MessageBoxButtons.YesNo;
                    form.DialogResult = !yesNo ? DialogResult.OK : Replies.Count > 0 ? Replies.Dequeue() : DialogResult.Yes;
                }
                else if (dialog is FileDialog)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = FileName;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                }
                else
                {
                    Shown.Add(form.Name + ": " + string.Join(" | ", form.Controls.Cast<Control>().Select(c => c.GetType().Name + " " + c.Text)));
                    form.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Closes whatever an earlier test left open, then starts the program's main window as
        /// Program.Main does; the activation notice of the trial is answered on the way.
        /// </summary>
        public static Form1 Start()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Shown.Clear();
            Replies.Clear();
            Form1 main = new Form1();
            main.Show();
            return main;
        }

        /// <summary>A control, component or field of the form by its name.</summary>
        public static T Get<T>(Form form, string name)
        {
            FieldInfo field = form.GetType().GetField(name, Private);
            return field != null ? (T)field.GetValue(form) : (T)(object)form.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>Clicks a button, radio button or menu item.</summary>
        public static void Click(Form form, string name)
        {
            ((dynamic)Get<object>(form, name)).PerformClick();
        }

        public static string Text(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        public static void Type(Form form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }

        /// <summary>Handles the window's messages until the condition holds.</summary>
        public static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Types the counts and clicks the build button, waiting for the grid to be built.</summary>
        public static void Build(Form1 form, int alternatives, int criteria)
        {
            Type(form, "textBox1", alternatives.ToString());
            Type(form, "textBox2", criteria.ToString());
            Click(form, "button1");
            Pump(() => !Get<BackgroundWorker>(form, "BG").IsBusy);
        }

        /// <summary>
        /// Builds a matrix of these values (alternatives by criteria) and types them in, with
        /// these weights (none typed when null) and the cost criteria ticked.
        /// </summary>
        public static void Enter(Form1 form, double[,] values, double[] weights, params int[] costCriteria)
        {
            Build(form, values.GetLength(0), values.GetLength(1));
            for (int j = 0; j < values.GetLength(1); j++)
            {
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    Type(form, "tb" + (i + 9) + "-" + (j + 9), values[i, j].ToString());
                }
                if (weights != null)
                {
                    Type(form, "tbv" + (j + 9), weights[j].ToString());
                }
                Get<CheckBox>(form, "chk" + (j + 1)).Checked = costCriteria.Contains(j + 1);
            }
        }

        /// <summary>The ranking row: each slot's alternative name and dominance count.</summary>
        public static string[] Ranking(Form1 form)
        {
            int x = Get<int>(form, "x");
            return Enumerable.Range(9, x).Select(i => Text(form, "tbnnn" + i) + "=" + Text(form, "tbnr" + i)).ToArray();
        }

        /// <summary>The program's user settings, such as the trial's export counter.</summary>
        public static ApplicationSettingsBase Settings()
        {
            System.Type settings = typeof(Form1).Assembly.GetType("topsis3.Properties.Settings");
            return (ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
        }

        /// <summary>The grid of the Excel stand-in's newest window, as its user sees it.</summary>
        public static DataGridView Sheet()
        {
            Form window = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Excel");
            return window.Controls.OfType<DataGridView>().Single();
        }

        /// <summary>A cell of the sheet, counted from 1 as Excel counts.</summary>
        public static string Cell(DataGridView sheet, int row, int column)
        {
            return Convert.ToString(sheet.Rows[row - 1].Cells[column - 1].Value);
        }
    }
}
