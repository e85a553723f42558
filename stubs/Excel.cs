// Stand-in for Microsoft.Office.Interop.Excel (there is no Excel and no COM here). It keeps the
// values written to the cells; SaveAs writes them to a real .xls file through NPOI. Formatting
// calls (fonts, colours, borders, merges, widths, frozen panes) are accepted and not kept.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignLeft = -4131, xlHAlignCenter = -4108, xlHAlignRight = -4152 }
    public enum XlBorderWeight { xlThin = 2, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            ActiveWindow = new Window();
        }

        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; private set; }
        public Window ActiveWindow { get; private set; }
        public void Quit() { }
    }

    public class Window
    {
        public int SplitColumn { get; set; }
        public int SplitRow { get; set; }
        public bool FreezePanes { get; set; }
    }

    public class Workbooks
    {
        readonly Application application;
        internal Workbooks(Application application) { this.application = application; }

        public Workbook Add(object template) { return new Workbook(application); }
    }

    public class Workbook
    {
        internal Workbook(Application application)
        {
            Worksheets = new Sheets(new Worksheet(application));
        }

        public Sheets Worksheets { get; private set; }

        /// <summary>
        /// Every argument except Filename is ignored here, unlike Excel, which honours the format,
        /// password and access mode. The output is always an .xls written through NPOI, and an
        /// existing file of that name is overwritten.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            HSSFWorkbook arquivo = new HSSFWorkbook();
            var planilha = arquivo.CreateSheet("Planilha1");
            foreach (var celula in Worksheets[1].valores)
            {
                var linha = planilha.GetRow(celula.Key.Item1 - 1) ?? planilha.CreateRow(celula.Key.Item1 - 1);
                // Each value is stored as a text cell through Convert.ToString, so numbers and
                // dates open as text, unlike Excel, which keeps a number as a number.
                linha.CreateCell(celula.Key.Item2 - 1).SetCellValue(Convert.ToString(celula.Value));
            }
            using (FileStream fs = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
            {
                arquivo.Write(fs);
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Sheets
    {
        readonly Worksheet primeira;
        internal Sheets(Worksheet primeira) { this.primeira = primeira; }

        /// <summary>
        /// The index is ignored and the single sheet is always returned, unlike Excel, where each
        /// index or name selects its own sheet.
        /// </summary>
        public Worksheet this[object index] { get { return primeira; } }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> valores = new Dictionary<Tuple<int, int>, object>();

        internal Worksheet(Application application)
        {
            Application = application;
            Cells = new Range(this, 0, 0);
            Columns = Cells;
            Range = Cells;
        }

        public Application Application { get; private set; }
        public Range Cells { get; private set; }
        public Range Columns { get; private set; }
        public Range Range { get; private set; }
        public void Activate() { }
    }

    /// <summary>
    /// A cell (row and column from 1), or the whole sheet (0, 0). The whole sheet's indexer gives
    /// a cell for [row, column], and a block for [cell, cell] or ["A1:B2"].
    /// </summary>
    public class Range
    {
        readonly Worksheet sheet;
        readonly int row, column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            Font = new Font();
            Interior = new Interior();
        }

        public dynamic this[object row, object column = null]
        {
            get
            {
                if (row is Range) return new Range(sheet, ((Range)row).row, ((Range)row).column);
                // An address such as "A1:B2" gives the whole sheet here, not the block it names as
                // in Excel, so formatting applied to it is kept nowhere.
                if (row is string) return new Range(sheet, 0, 0);
                return new Range(sheet, Convert.ToInt32(row), column is int ? (int)column : 0);
            }
            set { sheet.valores[Tuple.Create(Convert.ToInt32(row), Convert.ToInt32(column))] = value; }
        }

        public object Value
        {
            get { object valor; return sheet.valores.TryGetValue(Tuple.Create(row, column), out valor) ? valor : null; }
            set { sheet.valores[Tuple.Create(row, column)] = value; }
        }

        public Range Cells { get { return this; } }
        public Font Font { get; private set; }
        public Interior Interior { get; private set; }
        public object HorizontalAlignment { get; set; }
        public object MergeCells { get; set; }
        public object ColumnWidth { get; set; }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color) { return null; }
    }

    public class Font
    {
        public string Name { get; set; }
        public object Size { get; set; }
        public object Color { get; set; }
        public object Bold { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
