/*
 * Stand-in for Microsoft.Office.Interop.Word: Word is a host program that cannot be had here.
 * A document is a list of paragraphs and tables in document order; a table takes the place of the
 * paragraph whose range it is added on. SaveAs writes them to a real .docx with
 * DocumentFormat.OpenXml, heading styles and table borders included, whatever FileFormat asks:
 * the Word 97-2003 format of .doc is beyond it. The other formatting values are kept without being
 * drawn.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdColor { wdColorBrightGreen = 65280, wdColorGray25 = 12632256, wdColorGray10 = 15132390 }

    public enum WdCellVerticalAlignment { wdCellAlignVerticalCenter = 1 }

    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }

    public enum WdCollapseDirection { wdCollapseEnd = 0 }

    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatDocumentDefault = 16 }

    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return new Document();
        }
    }

    public class Document
    {
        internal readonly List<object> Blocks = new List<object>();

        public Range Content
        {
            get { return new Range(this, null); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(this); }
        }

        public Tables Tables
        {
            get { return new Tables(this); }
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            using (WordprocessingDocument package = WordprocessingDocument.Create((string)FileName, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = package.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(new W.Style(
                    new W.StyleName { Val = "heading 1" },
                    new W.StyleRunProperties(new W.Bold(), new W.FontSize { Val = "32" }))
                { Type = W.StyleValues.Paragraph, StyleId = "Heading1" });
                W.Body body = new W.Body();
                foreach (object block in Blocks)
                {
                    Table table = block as Table;
                    body.Append(table == null ? (OpenXmlElement)ToXml((Paragraph)block) : ToXml(table));
                }
                main.Document = new W.Document(body);
            }
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }

        private static W.Paragraph ToXml(Paragraph paragraph)
        {
            W.Paragraph xml = new W.Paragraph();
            if (paragraph.Style != null)
            {
                xml.Append(new W.ParagraphProperties(new W.ParagraphStyleId { Val = paragraph.Style.Replace(" ", "") }));
            }
            xml.Append(new W.Run(new W.Text(paragraph.Text) { Space = SpaceProcessingModeValues.Preserve }));
            return xml;
        }

        private static W.Table ToXml(Table table)
        {
            W.Table xml = new W.Table();
            if (table.Borders.Enable != 0)
            {
                xml.Append(new W.TableProperties(new W.TableBorders(
                    new W.TopBorder { Val = W.BorderValues.Single }, new W.LeftBorder { Val = W.BorderValues.Single },
                    new W.BottomBorder { Val = W.BorderValues.Single }, new W.RightBorder { Val = W.BorderValues.Single },
                    new W.InsideHorizontalBorder { Val = W.BorderValues.Single }, new W.InsideVerticalBorder { Val = W.BorderValues.Single })));
            }
            for (int row = 0; row < table.Cells.GetLength(0); row++)
            {
                W.TableRow xmlRow = new W.TableRow();
                for (int column = 0; column < table.Cells.GetLength(1); column++)
                {
                    xmlRow.Append(new W.TableCell(ToXml(table.Cells[row, column].Paragraph)));
                }
                xml.Append(xmlRow);
            }
            return xml;
        }
    }

    public class Paragraphs
    {
        private readonly Document document;

        internal Paragraphs(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Adds an empty paragraph at the end of the document.
        /// </summary>
        public Paragraph Add(ref object Range)
        {
            Paragraph paragraph = new Paragraph(document);
            document.Blocks.Add(paragraph);
            return paragraph;
        }
    }

    public class Paragraph
    {
        internal readonly Document Document;
        internal string Text = "";
        internal string Style;
        internal Table ReplacedBy;
        internal readonly Font Font = new Font();
        internal readonly ParagraphFormat Format = new ParagraphFormat();

        internal Paragraph(Document document)
        {
            Document = document;
        }

        public Range Range
        {
            get { return new Range(Document, this); }
        }
    }

    /// <summary>
    /// The range of one paragraph (or of a table cell's paragraph), or of the whole document when
    /// it has none.
    /// </summary>
    public class Range
    {
        private readonly Document document;
        internal readonly Paragraph paragraph;

        internal Range(Document document, Paragraph paragraph)
        {
            this.document = document;
            this.paragraph = paragraph;
        }

        public string Text
        {
            get { return paragraph.Text; }
            set { paragraph.Text = value; }
        }

        public Font Font
        {
            get { return paragraph.Font; }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return paragraph.Format; }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(document); }
        }

        public void set_Style(ref object Style)
        {
            paragraph.Style = (string)Style;
        }

        /// <summary>
        /// Puts an empty paragraph after this one, or after the table that took its place.
        /// </summary>
        public void InsertParagraphAfter()
        {
            int index = document.Blocks.IndexOf((object)paragraph.ReplacedBy ?? paragraph);
            document.Blocks.Insert(index + 1, new Paragraph(document));
        }

        public void Collapse(ref object Direction)
        {
        }
    }

    public class Font
    {
        public int Bold { get; set; }
        public string Name { get; set; }
        public float Size { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Tables
    {
        private readonly Document document;

        internal Tables(Document document)
        {
            this.document = document;
        }

        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Paragraph paragraph = Range.paragraph;
            Table table = new Table(document, NumRows, NumColumns);
            document.Blocks[document.Blocks.IndexOf(paragraph)] = table;
            paragraph.ReplacedBy = table;
            return table;
        }
    }

    public class Table
    {
        internal readonly Cell[,] Cells;

        internal Table(Document document, int rows, int columns)
        {
            Cells = new Cell[rows, columns];
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    Cells[row, column] = new Cell(new Paragraph(document));
                }
            }
        }

        public Borders Borders { get; } = new Borders();

        public Cell Cell(int Row, int Column)
        {
            return Cells[Row - 1, Column - 1];
        }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Cell
    {
        internal readonly Paragraph Paragraph;

        internal Cell(Paragraph paragraph)
        {
            Paragraph = paragraph;
        }

        public Range Range
        {
            get { return Paragraph.Range; }
        }

        public Shading Shading { get; } = new Shading();
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }
}
