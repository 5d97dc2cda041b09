// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that cannot run here and
// NuGet serves no interop assembly. Only the members that Components.AppUtils calls exist; cells
// are kept in memory, and nothing is shown or saved.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public class Font
    {
        public object Bold { get; set; }
    }

    /// <summary>
    /// One cell, or a sheet's cells: the [row, column] indexer gives the cell there, made on first
    /// use, and assigning to it sets that cell's Value.
    /// </summary>
    public class Range
    {
        private readonly Dictionary<(int, int), Range> cells = new Dictionary<(int, int), Range>();

        public Range() { Font = new Font(); }

        public Range(object value) : this() { Value = value; }

        public object Value { get; set; }

        public Font Font { get; private set; }

        public object NumberFormat { get; set; }

        public dynamic this[object row, object column]
        {
            get
            {
                var key = (System.Convert.ToInt32(row), System.Convert.ToInt32(column));
                if (!cells.TryGetValue(key, out Range cell))
                {
                    cell = new Range();
                    cells[key] = cell;
                }
                return cell;
            }
            set { ((Range)this[row, column]).Value = value; }
        }
    }

    public class Worksheet
    {
        public Worksheet() { Cells = new Range(); }

        public Range Cells { get; private set; }
    }

    /// <summary>A workbook's sheets, numbered from 1 as in Excel.</summary>
    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public void Add(Worksheet sheet) { sheets.Add(sheet); }

        public object this[object index]
        {
            get { return sheets[System.Convert.ToInt32(index) - 1]; }
        }
    }

    public class Workbook
    {
        public Workbook()
        {
            Sheets = new Sheets();
            Sheets.Add(new Worksheet());
        }

        public Sheets Sheets { get; private set; }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }
    }
}
