using System;
using System.IO;
using ExcelHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SemiComp.Tests
{
    /// <summary>
    /// Starts the workbook once, as the program does, from a copy of the shipped workbook data
    /// whose selection store holds a stored selection, and builds the window around it.
    /// </summary>
    public class WorkbookFixture
    {
        public static readonly int[] Stored = { 1, 1, 5, 2, 1, 0 };
        public readonly int[] AtStart;

        public WorkbookFixture()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SemiComp.workbook.txt");
            string path = Path.Combine(Path.GetTempPath(), "SemiComp.tests.workbook.txt");
            WorkbookData data = WorkbookData.Load(shipped);
            for (int i = 0; i < Stored.Length; i++)
                data.GetSheet("Tabelle3").Set(i + 1, 2, Stored[i]);
            data.Save(path);

            Host.Open(path);
            Host.Start(typeof(SemiComp_.Tabelle1).Assembly);
            var main = Shared.SheetRegistry.PrimarySheet;
            AtStart = new[] { main.SectionTypeCombo.SelectedIndex, main.FinishingCombo.SelectedIndex,
                main.ProfileSizeCombo.SelectedIndex, main.SteelGradeCombo.SelectedIndex,
                main.NForkCombo.SelectedIndex, main.ScenarioCombo.SelectedIndex };
        }
    }

    [CollectionDefinition("workbook")]
    public class WorkbookCollection : ICollectionFixture<WorkbookFixture> { }
}
