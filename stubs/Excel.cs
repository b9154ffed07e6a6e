/*
 * Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that cannot be had here.
 * A new workbook holds one sheet that keeps what the program writes; making the application
 * visible shows that sheet to the user as a plain window with a grid of the cells and their fill
 * colours, updated as cells are written. Workbooks.Open reads the first sheet of an .xlsx file
 * with DocumentFormat.OpenXml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using OpenXml = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlWorksheet = -4167 }

    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public object ActiveSheet
        {
            get { return Workbooks.Active?.Sheet; }
        }

        public bool Visible
        {
            set
            {
                if (value && Workbooks.Active != null)
                {
                    Workbooks.Active.Sheet.Show();
                }
            }
        }

        /// <summary>
        /// Ends Excel with its workbooks. Here no Excel process runs and an opened workbook keeps
        /// no file open, so there is nothing to end.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        internal Workbook Active;

        public Workbook Add(object Template)
        {
            Active = new Workbook();
            return Active;
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Active = new Workbook();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(Filename, false))
            {
                WorkbookPart part = document.WorkbookPart;
                OpenXml.Sheet first = part.Workbook.Descendants<OpenXml.Sheet>().First();
                WorksheetPart sheetPart = (WorksheetPart)part.GetPartById(first.Id);
                List<string> shared = part.SharedStringTablePart == null ? new List<string>()
                    : part.SharedStringTablePart.SharedStringTable.Elements<OpenXml.SharedStringItem>().Select(s => s.InnerText).ToList();
                foreach (OpenXml.Cell cell in sheetPart.Worksheet.Descendants<OpenXml.Cell>())
                {
                    string reference = cell.CellReference.Value;
                    int letters = reference.TakeWhile(char.IsLetter).Count();
                    int column = reference.Take(letters).Aggregate(0, (n, c) => n * 26 + char.ToUpperInvariant(c) - 'A' + 1);
                    int row = int.Parse(reference.Substring(letters), CultureInfo.InvariantCulture);
                    string text = cell.CellValue?.Text ?? cell.InnerText;
                    object value;
                    if (cell.DataType == null || cell.DataType.Value == OpenXml.CellValues.Number)
                    {
                        value = double.Parse(text, CultureInfo.InvariantCulture);
                    }
                    else if (cell.DataType.Value == OpenXml.CellValues.SharedString)
                    {
                        value = shared[int.Parse(text, CultureInfo.InvariantCulture)];
                    }
                    else
                    {
                        value = text;
                    }
                    Active.Sheet.SetValue(row, column, value);
                }
            }
            return Active;
        }
    }

    public class Workbook
    {
        internal Worksheet Sheet = new Worksheet();

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
    }

    public class Worksheet : _Worksheet
    {
        private readonly Dictionary<Point, object> values = new Dictionary<Point, object>();
        private readonly Dictionary<Point, Color> colours = new Dictionary<Point, Color>();
        private Form window;
        private DataGridView grid;

        public Range Cells
        {
            get { return new Range(this, 1, 1); }
        }

        internal object GetValue(int row, int column)
        {
            object value;
            values.TryGetValue(new Point(column, row), out value);
            return value;
        }

        internal void SetValue(int row, int column, object value)
        {
            values[new Point(column, row)] = value;
            Refresh(row, column);
        }

        internal void SetColour(int row, int column, Color colour)
        {
            colours[new Point(column, row)] = colour;
            Refresh(row, column);
        }

        /// <summary>
        /// Opens the sheet's window: a grid whose columns and rows are numbered as Excel numbers
        /// them, holding every cell written so far.
        /// </summary>
        internal void Show()
        {
            if (window == null)
            {
                grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.AllowUserToAddRows = false;
                grid.ReadOnly = true;
                window = new Form();
                window.Text = "Excel";
                window.Size = new Size(800, 500);
                window.Controls.Add(grid);
                foreach (Point cell in values.Keys.Concat(colours.Keys).ToList())
                {
                    Refresh(cell.Y, cell.X);
                }
            }
            window.Show();
        }

        private void Refresh(int row, int column)
        {
            if (grid == null)
            {
                return;
            }
            while (grid.ColumnCount < column)
            {
                grid.Columns.Add("c" + (grid.ColumnCount + 1), (grid.ColumnCount + 1).ToString());
            }
            while (grid.RowCount < row)
            {
                grid.Rows.Add();
                grid.Rows[grid.RowCount - 1].HeaderCell.Value = grid.RowCount.ToString();
            }
            DataGridViewCell view = grid.Rows[row - 1].Cells[column - 1];
            view.Value = GetValue(row, column);
            Color colour;
            if (colours.TryGetValue(new Point(column, row), out colour))
            {
                view.Style.BackColor = colour;
            }
        }
    }

    /// <summary>
    /// A cell of a sheet. Indexing a range gives the cell that many rows and columns from its top
    /// left cell, counted from 1, as Excel does; setting it sets that cell's value.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1); }
            set { sheet.SetValue(row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public Range Cells
        {
            get { return this; }
        }

        public object Value2
        {
            get { return sheet.GetValue(row, column); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        internal void SetColour(Color colour)
        {
            sheet.SetColour(row, column, colour);
        }
    }

    public class Interior
    {
        private readonly Range cell;

        internal Interior(Range cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// The fill colour as an OLE colour number, as ColorTranslator.ToOle gives it.
        /// </summary>
        public object Color
        {
            set { cell.SetColour(ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }
    }
}
