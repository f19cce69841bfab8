// Stand-in for Excel itself (see HostItems.cs): the workbook data, read from and saved to a plain
// text file, the start of the customization's host items, and one window that shows each sheet's
// controls above an editable grid of its cells.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace ExcelHost
{
    /// <summary>A block of cells, 1-based.</summary>
    public struct Area
    {
        public int Row, Column, Rows, Columns;

        static readonly Regex A1 = new Regex(@"^\$?([A-Z]+)\$?(\d+)(?::\$?([A-Z]+)\$?(\d+))?$");

        public static bool TryParse(string text, out Area area)
        {
            area = new Area();
            Match m = A1.Match(text ?? "");
            if (!m.Success) return false;
            int c1 = ColumnNumber(m.Groups[1].Value), r1 = int.Parse(m.Groups[2].Value);
            int c2 = m.Groups[3].Success ? ColumnNumber(m.Groups[3].Value) : c1;
            int r2 = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : r1;
            area = new Area { Row = Math.Min(r1, r2), Column = Math.Min(c1, c2), Rows = Math.Abs(r2 - r1) + 1, Columns = Math.Abs(c2 - c1) + 1 };
            return true;
        }

        static int ColumnNumber(string letters)
        {
            return letters.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
        }

        public static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }
    }

    /// <summary>One sheet of the workbook data: its cells and the names of its ranges.</summary>
    public class Sheet
    {
        public readonly string Name;
        public readonly Dictionary<string, string> Names = new Dictionary<string, string>();
        readonly Dictionary<long, object> cells = new Dictionary<long, object>();
        public int RowCount, ColumnCount;

        public Sheet(string name) { Name = name; }

        public Area Resolve(string nameOrAddress)
        {
            string address;
            Area area;
            if (!Names.TryGetValue(nameOrAddress, out address)) address = nameOrAddress;
            if (!Area.TryParse(address, out area))
                throw new ArgumentException("No range '" + nameOrAddress + "' on sheet " + Name);
            return area;
        }

        public object Get(int row, int column)
        {
            object value;
            return cells.TryGetValue(((long)row << 16) + column, out value) ? value : null;
        }

        /// <summary>Numbers are kept as double, as Excel does; null or "" empties the cell.</summary>
        public void Set(int row, int column, object value)
        {
            long key = ((long)row << 16) + column;
            if (value == null || value as string == "") { cells.Remove(key); return; }
            if (value is IConvertible && !(value is string) && !(value is bool))
                value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            cells[key] = value;
            RowCount = Math.Max(RowCount, row);
            ColumnCount = Math.Max(ColumnCount, column);
        }

        static readonly Regex Reference = new Regex(@"^=(?:'?([^'!]+)'?!)?(\$?[A-Z]+\$?\d+)$");

        /// <summary>A cell's value; a reference formula such as =Sheet!$C$7 reads as the cell it names.</summary>
        public object ValueAt(int row, int column)
        {
            object value = Get(row, column);
            Match m = value is string ? Reference.Match((string)value) : Match.Empty;
            if (!m.Success) return value;
            Sheet target = m.Groups[1].Success ? Host.Data.GetSheet(m.Groups[1].Value) : this;
            Area cell = target.Resolve(m.Groups[2].Value);
            return target.ValueAt(cell.Row, cell.Column);
        }

        /// <summary>Text typed into a cell: a number where it reads as one, else the text.</summary>
        public static object Parse(string text)
        {
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
            return text;
        }

        public static string Format(object value)
        {
            return value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The workbook data, a plain text file: "[sheet] NAME" starts a sheet, "[name] NAME A1:B2"
    /// names a range on it, every other line is the next row, its cells separated by tabs.
    /// </summary>
    public class WorkbookData
    {
        public readonly List<Sheet> Sheets = new List<Sheet>();
        public event EventHandler Changed;

        public Sheet GetSheet(string name)
        {
            Sheet sheet = Sheets.FirstOrDefault(s => s.Name == name);
            if (sheet == null) Sheets.Add(sheet = new Sheet(name));
            return sheet;
        }

        public void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public static WorkbookData Load(string path)
        {
            var data = new WorkbookData();
            Sheet sheet = null;
            int row = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("[sheet] ")) { sheet = data.GetSheet(line.Substring(8)); row = 0; continue; }
                if (line.StartsWith("[name] "))
                {
                    string[] parts = line.Substring(7).Split(' ');
                    sheet.Names[parts[0]] = parts[1];
                    continue;
                }
                row++;
                string[] values = line.Split('\t');
                for (int c = 0; c < values.Length; c++)
                    sheet.Set(row, c + 1, values[c] == "" ? null : Sheet.Parse(values[c]));
            }
            return data;
        }

        public void Save(string path)
        {
            var text = new StringBuilder();
            foreach (Sheet sheet in Sheets)
            {
                text.Append("[sheet] ").Append(sheet.Name).Append('\n');
                foreach (var name in sheet.Names)
                    text.Append("[name] ").Append(name.Key).Append(' ').Append(name.Value).Append('\n');
                for (int r = 1; r <= sheet.RowCount; r++)
                {
                    var row = new string[sheet.ColumnCount];
                    for (int c = 1; c <= sheet.ColumnCount; c++) row[c - 1] = Sheet.Format(sheet.Get(r, c));
                    text.Append(string.Join("\t", row).TrimEnd('\t')).Append('\n');
                }
            }
            File.WriteAllText(path, text.ToString());
        }
    }

    /// <summary>Excel's part: opens the workbook data, starts the host items, shows the window.</summary>
    public static class Host
    {
        public static WorkbookData Data;
        public static readonly List<Worksheet> Sheets = new List<Worksheet>();
        static List<IEntryPoint> items = new List<IEntryPoint>();

        public static void Open(string path)
        {
            Data = WorkbookData.Load(path);
        }

        /// <summary>
        /// Creates the assembly's host items in StartupObjectAttribute order, initializes them all,
        /// then runs each one's Startup.
        /// </summary>
        public static void Start(Assembly customization)
        {
            items = customization.GetTypes()
                .Select(t => new { Type = t, Order = t.GetCustomAttribute<StartupObjectAttribute>() })
                .Where(t => t.Order != null).OrderBy(t => t.Order.Index)
                .Select(t => (IEntryPoint)Activator.CreateInstance(t.Type)).ToList();
            items.ForEach(i => i.Initialize());
            items.ForEach(i => i.InitializeDataBindings());
            items.ForEach(i => i.FinishInitialization());
        }

        /// <summary>The window, one tab per sheet; an unhandled exception is shown to the user.</summary>
        public static Form CreateWindow()
        {
            var window = new Form { Text = "SemiComp", Width = 1100, Height = 800 };
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (Sheet sheet in Data.Sheets)
            {
                var page = new TabPage(sheet.Name);
                var grid = Grid(sheet);
                page.Controls.Add(grid);
                Worksheet item = Sheets.FirstOrDefault(s => s.Cells == sheet);
                if (item != null && item.HostControls.Count > 0)
                {
                    var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
                    foreach (Control control in item.HostControls)
                    {
                        // Each control sits in its own box, as on a sheet: radio buttons don't group.
                        var box = new Panel { AutoSize = true };
                        if (control is ComboBox) control.Width = 220;
                        else control.AutoSize = true;
                        box.Controls.Add(control);
                        bar.Controls.Add(box);
                    }
                    page.Controls.Add(bar);
                }
                tabs.TabPages.Add(page);
            }
            window.Controls.Add(tabs);
            return window;
        }

        static DataGridView Grid(Sheet sheet)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, RowHeadersWidth = 60 };
            grid.ColumnCount = Math.Max(sheet.ColumnCount, 8);
            grid.Columns[0].Width = 240;
            for (int c = 0; c < grid.ColumnCount; c++) grid.Columns[c].HeaderText = Area.ColumnName(c + 1);
            grid.RowCount = Math.Max(sheet.RowCount, 30);
            Data.Changed += (s, e) =>
            {
                grid.RowCount = Math.Max(sheet.RowCount, grid.RowCount);
                grid.Invalidate();
            };
            grid.RowPostPaint += (s, e) => TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.Font, e.RowBounds.Location + new System.Drawing.Size(4, 4), grid.ForeColor);
            grid.CellValueNeeded += (s, e) => e.Value = Sheet.Format(sheet.ValueAt(e.RowIndex + 1, e.ColumnIndex + 1));
            grid.CellValuePushed += (s, e) =>
            {
                sheet.Set(e.RowIndex + 1, e.ColumnIndex + 1, e.Value == null ? null : Sheet.Parse(e.Value.ToString()));
                Data.OnChanged();
            };
            return grid;
        }

        /// <summary>Shows the window until the user closes it, then shuts the host items down.</summary>
        public static void Run()
        {
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, e.Exception.GetType().Name);
            Application.Run(CreateWindow());
            items.ForEach(i => i.OnShutdown());
        }
    }
}
