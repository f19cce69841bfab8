// Stand-in for Excel's Range (see HostItems.cs): the values of a block of cells, with Excel's
// semantics for Value2.
using System;
using ExcelHost;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly Sheet sheet;
        private readonly Area area;

        internal Range(Sheet sheet, Area area)
        {
            this.sheet = sheet;
            this.area = area;
        }

        /// <summary>
        /// One cell reads as its value, several as a 1-based object[,]. A scalar written to several
        /// cells fills each, a 2-D array fills the range cell by cell, null empties it.
        /// </summary>
        public object Value2
        {
            get
            {
                if (area.Rows == 1 && area.Columns == 1)
                    return sheet.ValueAt(area.Row, area.Column);
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { area.Rows, area.Columns }, new[] { 1, 1 });
                for (int r = 0; r < area.Rows; r++)
                    for (int c = 0; c < area.Columns; c++)
                        values[r + 1, c + 1] = sheet.ValueAt(area.Row + r, area.Column + c);
                return values;
            }
            set
            {
                var array = value as Array;
                for (int r = 0; r < area.Rows; r++)
                    for (int c = 0; c < area.Columns; c++)
                    {
                        if (array == null)
                            sheet.Set(area.Row + r, area.Column + c, value);
                        else if (array.Rank == 2 && r < array.GetLength(0) && c < array.GetLength(1))
                            sheet.Set(area.Row + r, area.Column + c, array.GetValue(array.GetLowerBound(0) + r, array.GetLowerBound(1) + c));
                    }
                Host.Data.OnChanged();
            }
        }

        public object get_Value(object RangeValueDataType)
        {
            return Value2;
        }
    }
}
