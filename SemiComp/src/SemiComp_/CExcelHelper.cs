namespace SemiComp_ {
    using System;
    /// <summary>
    /// Bruecke zwischen Klassenlibrary und Excel-Customization. Stellt ein paar
    /// spezielle Funktionen bereit, zB Schreibe DoublewertAsString(string arg) in Zelle. Konvertiert IllegalDouble
    /// Values into Exceltaugliche Strings.
    /// </summary>
    public static class CExcelHelper {
        public const string infinity = "inf.";
        public const string NaN = "NaN.";
        public static object missing = System.Type.Missing;

        /// <summary>
        /// For a multi-cell range, get_Value returns a two-dimensional object array, not a single
        /// value.
        /// </summary>
        public static object GetCellValue(Microsoft.Office.Tools.Excel.Worksheet aWorksheet, string aRange) {
            return aWorksheet.get_Range(aRange, missing).get_Value(missing);
        }

        public static int GetCellValueAsInt(Microsoft.Office.Tools.Excel.Worksheet aWorksheet, string aRange) {
            try {
                // Convert.ToInt32 turns an empty cell (null) into 0. It rounds doubles half to
                // even, so 2.5 gives 2 and 3.5 gives 4. Only InvalidCastException is caught. Text
                // such as "abc" still throws FormatException, and values beyond the int range
                // throw OverflowException.
                return Convert.ToInt32(GetCellValue(aWorksheet, aRange));
            }
            catch (InvalidCastException) {
                return 0;
            }
        }



        /// <summary>
        /// Reading counterpart of WriteDoubleToCell: the texts "inf." and "NaN." read back as
        /// infinity and NaN, an empty cell as 0.
        /// </summary>
        public static double GetCellValueAsDouble(Microsoft.Office.Tools.Excel.Worksheet aWorksheet, string aRange) {
            object value = GetCellValue(aWorksheet, aRange);
            if (infinity.Equals(value))
                return double.PositiveInfinity;
            if (NaN.Equals(value))
                return double.NaN;
            try {
                return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException) {
                return 0;
            }
        }

        /// <summary>
        /// Schreibe arg in Zelle. Abfangen von illegalen Double-Werten: If double.IsInfinity, schreibe den String "inf.".
        /// If double.IsNaN schreibe den String "NaN.".
        /// </summary>
        public static void WriteDoubleToCell(Microsoft.Office.Tools.Excel.Worksheet aWorksheet, string aCell, double arg) {
            // Positive and negative infinity both write "inf.". The cell then holds text instead
            // of a number, so formulas that read it get text.
            if(double.IsInfinity(arg))
                aWorksheet.get_Range(aCell, missing).Value2 = infinity;
            else if(double.IsNaN(arg))
                aWorksheet.get_Range(aCell, missing).Value2 = NaN;
            else
                aWorksheet.get_Range(aCell, missing).Value2 = arg;
        }

        public static void WriteIntToCell(Microsoft.Office.Tools.Excel.Worksheet aWorksheet, string aCell, int arg) {
            if(double.IsInfinity((double)arg))
                aWorksheet.get_Range(aCell, missing).Value2 = infinity;
            else if(double.IsNaN((double)arg))
                aWorksheet.get_Range(aCell, missing).Value2 = NaN;
            else
                aWorksheet.get_Range(aCell, missing).Value2 = arg;
        }
    }
}
