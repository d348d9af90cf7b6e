/*
 * Stand-in for Excel: the spreadsheet program does not run here, and no registry serves its interop
 * assembly. Only the types and members that SalesReport uses are present. A worksheet keeps the
 * cells it is given; when control is handed back to the user (Interactive set to true) every
 * workbook is written as CSV text, values or formulas as written, to "<workbook name>.csv" in the
 * working folder, so that a run can be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter = -4108 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }

    public interface Application
    {
        bool Visible { get; set; }
        bool Interactive { get; set; }
        Workbooks Workbooks { get; }
    }

    public class ApplicationClass : Application
    {
        private bool _interactive = true;
        private readonly Workbooks _workbooks = new Workbooks();

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return _workbooks; } }

        public bool Interactive
        {
            get { return _interactive; }
            set
            {
                _interactive = value;
                if (value)
                {
                    foreach (Workbook book in _workbooks.books)
                    {
                        File.WriteAllText(book.Name + ".csv", ((Worksheet)book.ActiveSheet).ToCsv());
                    }
                }
            }
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> books = new List<Workbook>();

        /// <summary>
        /// The template argument is ignored in this stub, and every new book is blank; Excel would
        /// base the book on the given template file or type.
        /// </summary>
        public Workbook Add(object template)
        {
            Workbook book = new Workbook("Book" + (books.Count + 1));
            books.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        private readonly Worksheet _sheet = new Worksheet();

        internal Workbook(string name) { Name = name; }

        public string Name { get; private set; }
        public object ActiveSheet { get { return _sheet; } }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        public Range Cells { get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); } }

        public Range get_Range(object cell1, object cell2)
        {
            int[] from = Parse((string)cell1), to = Parse((string)cell2);
            return new Range(this, from[0], from[1], to[0], to[1]);
        }

        // "B12" is row 12, column 2.
        static int[] Parse(string cell)
        {
            int column = 0, i = 0;
            for (; char.IsLetter(cell[i]); i++)
            {
                column = column * 26 + (char.ToUpperInvariant(cell[i]) - 'A' + 1);
            }
            return new[] { int.Parse(cell.Substring(i)), column };
        }

        internal string ToCsv()
        {
            int rows = cells.Keys.Max(k => k.Item1), columns = cells.Keys.Max(k => k.Item2);
            StringBuilder csv = new StringBuilder();
            for (int row = 1; row <= rows; row++)
            {
                for (int column = 1; column <= columns; column++)
                {
                    object value;
                    string text = cells.TryGetValue(Tuple.Create(row, column), out value) ? Convert.ToString(value) : "";
                    if (text.IndexOfAny(new[] { ',', '"', '\n' }) >= 0)
                    {
                        text = "\"" + text.Replace("\"", "\"\"") + "\"";
                    }
                    csv.Append(column > 1 ? "," : "").Append(text);
                }
                csv.Append("\r\n");
            }
            return csv.ToString();
        }
    }

    public class Font
    {
        public object Size { get; set; }
        public object Bold { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _row1, _column1, _row2, _column2;
        private bool _merged;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            _sheet = sheet;
            _row1 = row1;
            _column1 = column1;
            _row2 = row2;
            _column2 = column2;
            Font = new Font();
            Interior = new Interior();
        }

        public object this[object row, object column]
        {
            get { return Cell(row, column); }
            set { Cell(row, column).Value2 = value; }
        }

        // The one cell at row and column counted from this range's first cell.
        private Range Cell(object row, object column)
        {
            int r = _row1 + Convert.ToInt32(row) - 1, c = _column1 + Convert.ToInt32(column) - 1;
            return new Range(_sheet, r, c, r, c);
        }

        public Range Cells { get { return this; } }
        public Range Columns { get { return this; } }
        public Font Font { get; private set; }
        public Interior Interior { get; private set; }
        public object HorizontalAlignment { get; set; }
        public object NumberFormat { get; set; }

        // A merged range holds its value in its first cell; any other range in each of its cells.
        public object Value2
        {
            get { object value; return _sheet.cells.TryGetValue(Tuple.Create(_row1, _column1), out value) ? value : null; }
            set
            {
                for (int row = _row1; row <= (_merged ? _row1 : _row2); row++)
                {
                    for (int column = _column1; column <= (_merged ? _column1 : _column2); column++)
                    {
                        _sheet.cells[Tuple.Create(row, column)] = value;
                    }
                }
            }
        }

        public object Formula
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        /// <summary>
        /// This stub marks only this Range object and ignores the across argument, so a new Range
        /// over the same cells is not merged; in Excel the merge belongs to the sheet.
        /// </summary>
        public void Merge(object across) { _merged = true; }

        /// <summary>
        /// This stub does nothing here; Excel resizes the columns to fit their contents.
        /// </summary>
        public object AutoFit() { return null; }

        /// <summary>
        /// This stub draws nothing; Excel adds a border around the edges of the range.
        /// </summary>
        public object BorderAround(object lineStyle, XlBorderWeight weight, XlColorIndex colorIndex, object color) { return null; }
    }
}
