using System;
using System.IO;
using ExcelHost;
using SemiComp_;
using Shared;
using Xunit;

namespace SemiComp.Tests
{
    /// <summary>The main sheet's jobs, driven through its controls as a user does.</summary>
    [Collection("workbook")]
    public class MainSheetTests
    {
        readonly WorkbookFixture fixture;
        readonly Tabelle1 main = SheetRegistry.PrimarySheet;

        public MainSheetTests(WorkbookFixture fixture) { this.fixture = fixture; }

        internal static object Cell(Microsoft.Office.Tools.Excel.Worksheet sheet, string range)
        {
            return sheet.get_Range(range, Type.Missing).Value2;
        }

        [Fact]
        public void StartFillsTheBoxesAndRestoresTheStoredSelection()
        {
            Assert.Equal(WorkbookFixture.Stored, fixture.AtStart);
            Assert.Equal(4, main.SectionTypeCombo.Items.Count);
            Assert.Equal(5, main.SteelGradeCombo.Items.Count);
            Assert.Equal(8, main.WeldEffectCombo.Items.Count);

            // A changed selection is stored, and saved with the workbook on close.
            main.SectionTypeCombo.SelectedIndex = 0;
            main.ProfileSizeCombo.SelectedIndex = 7;
            string path = Path.GetTempFileName();
            Host.Data.Save(path);
            Sheet store = WorkbookData.Load(path).GetSheet("Tabelle3");
            Assert.Equal(0.0, store.Get(1, 2));
            Assert.Equal(7.0, store.Get(3, 2));
        }
    }
}
