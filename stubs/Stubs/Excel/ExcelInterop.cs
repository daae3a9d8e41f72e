// Stand-in for Microsoft.Office.Interop.Excel, the COM interop of the Excel host program, which
// cannot run here. Only the members SolraRel calls (P2LReport.SmokeTestAndPlots/.TypesAndPMSheet, frmProcessQDR) are declared.
// Workbooks and sheets live in memory; SaveAs writes each sheet's cells as tab-separated text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Imitates the Excel interop in memory: an Application owns Workbooks, each book owns Sheets
    /// of Worksheets whose cells sit in a dictionary and are reached through Range objects, and
    /// charts only record their series. SaveAs dumps every sheet as tab-separated text, and Add can
    /// read such a file back.
    /// </summary>
    public enum XlWBATemplate { xlWBATChart = -4109, xlWBATExcel4IntlMacroSheet = 4, xlWBATExcel4MacroSheet = 3, xlWBATWorksheet = -4167 }

    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }

    public enum XlChartType { xlArea = 1, xlAreaStacked = 76, xlLine = 4 }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly Application _app;
        private readonly List<Workbook> _books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            _app = app;
        }

        public int Count { get { return _books.Count; } }

        /// <summary>1-based, like Excel.</summary>
        public Workbook this[int index] { get { return _books[index - 1]; } }

        /// <summary>A template enum gives an empty book with one sheet; a file name loads that file's cells.</summary>
        public Workbook Add(object template = null)
        {
            var book = new Workbook(_app);
            book.Worksheets.Add();
            string path = template as string;
            if (path != null && File.Exists(path))
            {
                // Only the cells before the second section header are loaded, into the first
                // sheet; Excel would open the template file in its own format.
                book.LoadText(path);
            }
            _books.Add(book);
            return book;
        }

        public void Close()
        {
            _books.Clear();
        }
    }

    public class Workbook
    {
        internal Workbook(Application app)
        {
            Application = app;
            Worksheets = new Sheets(this);
        }

        public Application Application { get; private set; }
        public Sheets Worksheets { get; private set; }
        public Sheets Sheets { get { return Worksheets; } }
        public bool Saved { get; set; }

        public void Activate()
        {
        }

        /// <summary>
        /// FileFormat, passwords and every other option are ignored, and the output is always
        /// tab-separated text with a [name] line before each sheet, whereas Excel saves in the
        /// requested format.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            var sb = new StringBuilder();
            foreach (Worksheet ws in Worksheets.All)
            {
                sb.AppendLine("[" + ws.Name + "]");
                sb.Append(ws.ToText());
            }
            File.WriteAllText((string)Filename, sb.ToString());
            Saved = true;
        }

        /// <summary>
        /// Does nothing and leaves the book in Workbooks; Excel closes it and removes it from the
        /// collection.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }

        internal void LoadText(string path)
        {
            Worksheet ws = Worksheets.All[0];
            int row = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (row > 0) break;
                    continue;
                }
                row++;
                string[] cells = line.Split('\t');
                for (int c = 0; c < cells.Length; c++)
                {
                    if (cells[c].Length > 0) ws.SetCell(row, c + 1, cells[c]);
                }
            }
        }
    }

    public class Sheets
    {
        private readonly Workbook _book;
        internal readonly List<Worksheet> All = new List<Worksheet>();

        internal Sheets(Workbook book)
        {
            _book = book;
        }

        public int Count { get { return All.Count; } }

        /// <summary>1-based; dynamic as in the embedded interop types.</summary>
        public dynamic this[int index] { get { return All[index - 1]; } }

        /// <summary>
        /// With neither Before nor After, the sheet is appended last, whereas Excel inserts it
        /// before the active sheet; Count and Type are ignored.
        /// </summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            var ws = new Worksheet(_book, "Sheet" + (All.Count + 1));
            int at = All.Count;
            if (Before is Worksheet) at = All.IndexOf((Worksheet)Before);
            else if (After is Worksheet) at = All.IndexOf((Worksheet)After) + 1;
            All.Insert(at, ws);
            return ws;
        }
    }

    public class Worksheet
    {
        private readonly Dictionary<long, object> _cells = new Dictionary<long, object>();
        private readonly ChartObjects _charts = new ChartObjects();

        internal Worksheet(Workbook book, string name)
        {
            Parent = book;
            Name = name;
        }

        public Workbook Parent { get; private set; }
        public string Name { get; set; }

        public Range Cells { get { return new Range(this, 1, 1, 1048576, 16384); } }

        public Range Columns { get { return new Range(this, 1, 1, 1048576, 16384) { ByColumns = true }; } }

        public RangeAccessor Range { get { return new RangeAccessor(this); } }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Range[Cell1, Cell2];
        }

        /// <summary>
        /// Index is ignored and the whole collection is returned; Excel returns a single
        /// ChartObject when Index is given.
        /// </summary>
        public object ChartObjects(object Index = null)
        {
            return _charts;
        }

        internal object GetCell(int row, int col)
        {
            object v;
            return _cells.TryGetValue(Key(row, col), out v) ? v : null;
        }

        internal void SetCell(int row, int col, object value)
        {
            if (value == null) _cells.Remove(Key(row, col));
            else _cells[Key(row, col)] = value;
        }

        internal string ToText()
        {
            int maxRow = 0, maxCol = 0;
            foreach (long k in _cells.Keys)
            {
                maxRow = Math.Max(maxRow, (int)(k >> 20));
                maxCol = Math.Max(maxCol, (int)(k & 0xFFFFF));
            }
            var sb = new StringBuilder();
            for (int r = 1; r <= maxRow; r++)
            {
                for (int c = 1; c <= maxCol; c++)
                {
                    if (c > 1) sb.Append('\t');
                    object v = GetCell(r, c);
                    if (v != null) sb.Append(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }

        private static long Key(int row, int col)
        {
            return ((long)row << 20) | (uint)col;
        }
    }

    /// <summary>Worksheet.Range[a, b]: two cells or two "A1" addresses.</summary>
    public class RangeAccessor
    {
        private readonly Worksheet _ws;

        internal RangeAccessor(Worksheet ws)
        {
            _ws = ws;
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                Range a = ToRange(Cell1);
                Range b = Cell2 == null ? a : ToRange(Cell2);
                return new Range(_ws, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column),
                    Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
            }
        }

        private Range ToRange(object cell)
        {
            Range r = cell as Range;
            if (r != null) return r;
            string s = Convert.ToString(cell).Replace("$", string.Empty).ToUpperInvariant();
            int i = 0, col = 0;
            while (i < s.Length && char.IsLetter(s[i])) col = col * 26 + (s[i++] - 'A' + 1);
            int row = i < s.Length ? int.Parse(s.Substring(i)) : 1;
            return new Range(_ws, row, col, row, col);
        }
    }

    public class Range
    {
        private readonly Worksheet _ws;

        internal Range(Worksheet ws, int row, int col, int lastRow, int lastCol)
        {
            _ws = ws;
            Row = row;
            Column = col;
            LastRow = lastRow;
            LastColumn = lastCol;
        }

        internal bool ByColumns;
        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        /// <summary>Cells[row, col], or Columns[col] on a column collection; dynamic as in the interop.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (ByColumns)
                {
                    int c = Convert.ToInt32(RowIndex);
                    return new Range(_ws, 1, c, 1048576, c);
                }
                int r = Row + Convert.ToInt32(RowIndex) - 1;
                int col = Column + Convert.ToInt32(ColumnIndex ?? 1) - 1;
                return new Range(_ws, r, col, r, col);
            }
            set
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1;
                int col = Column + Convert.ToInt32(ColumnIndex ?? 1) - 1;
                _ws.SetCell(r, col, value is Range ? ((Range)value).Value2 : value);
            }
        }

        /// <summary>Absolute address; a whole column reads "$C:$C".</summary>
        public string Address
        {
            get
            {
                if (Row == 1 && LastRow == 1048576)
                    return "$" + ColumnName(Column) + ":$" + ColumnName(LastColumn);
                string a = "$" + ColumnName(Column) + "$" + Row;
                if (LastRow != Row || LastColumn != Column) a += ":$" + ColumnName(LastColumn) + "$" + LastRow;
                return a;
            }
        }

        /// <summary>A single cell gives its value; a block takes or gives a [rows, cols] array.</summary>
        public object Value2
        {
            get
            {
                if (Row == LastRow && Column == LastColumn) return _ws.GetCell(Row, Column);
                // This array is zero-based, unlike the arrays Excel gives from Value2, which start
                // at index 1.
                var arr = new object[LastRow - Row + 1, LastColumn - Column + 1];
                for (int r = 0; r < arr.GetLength(0); r++)
                    for (int c = 0; c < arr.GetLength(1); c++)
                        arr[r, c] = _ws.GetCell(Row + r, Column + c);
                return arr;
            }
            set
            {
                var arr = value as object[,];
                if (arr == null)
                {
                    for (int r = Row; r <= LastRow; r++)
                        for (int c = Column; c <= LastColumn; c++)
                            _ws.SetCell(r, c, value);
                    return;
                }
                for (int r = 0; r < arr.GetLength(0) && Row + r <= LastRow; r++)
                    for (int c = 0; c < arr.GetLength(1) && Column + c <= LastColumn; c++)
                        _ws.SetCell(Row + r, Column + c, arr[r, c]);
            }
        }

        /// <summary>Copies this range's cells to the top-left of Destination.</summary>
        public object Copy(object Destination = null)
        {
            Range dest = Destination as Range;
            // With no Destination, Excel copies to the clipboard; this stub just returns false.
            if (dest == null) return false;
            // Rows past 65536 are dropped, while Excel copies the whole range.
            int lastRow = Math.Min(LastRow, 65536);
            for (int r = Row; r <= lastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    dest._ws.SetCell(dest.Row + r - Row, dest.Column + c - Column, _ws.GetCell(r, c));
            return true;
        }

        private static string ColumnName(int col)
        {
            string s = string.Empty;
            while (col > 0)
            {
                int m = (col - 1) % 26;
                s = (char)('A' + m) + s;
                col = (col - 1) / 26;
            }
            return s;
        }
    }

    public class ChartObjects
    {
        internal readonly List<ChartObject> All = new List<ChartObject>();

        /// <summary>
        /// Position and size are ignored, and the chart draws nothing.
        /// </summary>
        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            var co = new ChartObject();
            All.Add(co);
            return co;
        }
    }

    public class ChartObject
    {
        private readonly Chart _chart = new Chart();

        public Chart Chart { get { return _chart; } }

        public object Select(object Replace = null)
        {
            return true;
        }
    }

    public class Chart
    {
        private readonly SeriesCollection _series = new SeriesCollection();

        public XlChartType ChartType { get; set; }

        public object SeriesCollection(object Index = null)
        {
            return _series;
        }
    }

    public class SeriesCollection
    {
        internal readonly List<Series> All = new List<Series>();

        public Series NewSeries()
        {
            var s = new Series();
            All.Add(s);
            return s;
        }
    }

    public class Series
    {
        public object XValues { get; set; }
        public object Values { get; set; }
        public string Name { get; set; }
    }
}
