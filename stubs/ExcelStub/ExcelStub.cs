// Stand-in for Excel: an in-memory worksheet for libra.SetCellBorders, where no Excel can be had.
// Cells[row, col] gives one kept Range per cell, whose Borders[index] gives a kept Border holding
// LineStyle and Weight. Nothing more.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ExcelStub
{
    public class StubWorksheet : Worksheet
    {
        readonly StubRange cells = new StubRange();

        public Range Cells { get { return cells; } }
    }

    public class StubRange : Range
    {
        readonly Dictionary<string, StubRange> cells = new Dictionary<string, StubRange>();
        readonly StubBorders borders = new StubBorders();

        public Borders Borders { get { return borders; } }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                string key = RowIndex + ";" + ColumnIndex;
                if (!cells.ContainsKey(key))
                    cells[key] = new StubRange();
                return cells[key];
            }
            // Assigning through the indexer throws here, whereas Excel writes the value into the
            // addressed cell.
            set { throw new System.NotSupportedException(); }
        }

        public IEnumerator GetEnumerator() { return cells.Values.GetEnumerator(); }
    }

    public class StubBorders : Borders
    {
        readonly Dictionary<XlBordersIndex, StubBorder> borders = new Dictionary<XlBordersIndex, StubBorder>();

        public Border this[XlBordersIndex Index]
        {
            get
            {
                if (!borders.ContainsKey(Index))
                    borders[Index] = new StubBorder();
                return borders[Index];
            }
        }

        public IEnumerator GetEnumerator() { return borders.Values.GetEnumerator(); }
    }

    public class StubBorder : Border
    {
        /// <summary>
        /// LineStyle and Weight start as null here, whereas Excel reports a value for every border.
        /// </summary>
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }
}
