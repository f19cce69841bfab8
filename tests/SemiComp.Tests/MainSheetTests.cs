/*
 * Drives the main sheet as a user would, setting combo indices, check boxes, radio buttons and
 * cells, then reads its cells, the selection store and the output sheet through Range.Value2. All
 * classes in the "workbook" collection share one fixture and the same sheet objects, so each test
 * sees whatever an earlier one left. Many steps first select another index and then the one
 * wanted; a ComboBox raises SelectedIndexChanged only when the index actually changes, so this
 * forces the handlers to run. Selections go in the order type, finishing, profile, because each
 * list is filled from the one before.
 */
using System;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// The same sheet instance is shared by every test in the collection.
        /// </summary>
        readonly Tabelle1 main = SheetRegistry.PrimarySheet;

        public MainSheetTests(WorkbookFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// One cell reads as its value; a named block or A1 range reads as a 1-based object[,].
        /// </summary>
        internal static object Cell(Microsoft.Office.Tools.Excel.Worksheet sheet, string range)
        {
            return sheet.get_Range(range, Type.Missing).Value2;
        }

        [Fact]
        public void StartFillsTheBoxesAndRestoresTheStoredSelection()
        {
            // The fixture records the selection found at start, which should equal the one it had
            // stored before startup.
            Assert.Equal(WorkbookFixture.Stored, fixture.AtStart);
            Assert.Equal(4, main.SectionTypeCombo.Items.Count);
            Assert.Equal(5, main.SteelGradeCombo.Items.Count);
            Assert.Equal(8, main.ScenarioCombo.Items.Count);

            // A changed selection is stored, and saved with the workbook on close.
            main.SectionTypeCombo.SelectedIndex = 0;
            main.ProfileSizeCombo.SelectedIndex = 7;
            string path = Path.GetTempFileName();
            // Saving and reloading the workbook data shows the indices were written to the store
            // sheet as doubles: row 1 column 2 holds the section type and row 3 column 2 the
            // profile.
            Host.Data.Save(path);
            Sheet store = WorkbookData.Load(path).GetSheet("Tabelle3");
            Assert.Equal(0.0, store.Get(1, 2));
            Assert.Equal(7.0, store.Get(3, 2));
        }

        static double Number(Microsoft.Office.Tools.Excel.Worksheet sheet, string range)
        {
            return CExcelHelper.GetCellValueAsDouble(sheet, range);
        }

        /// <summary>
        /// Order matters: the type fills the finishing list and the finishing fills the profile
        /// list, so setting the profile first would index an outdated list.
        /// </summary>
        void SelectProfile(int type, int finishing, int profile)
        {
            main.SectionTypeCombo.SelectedIndex = type;
            main.FinishingCombo.SelectedIndex = finishing;
            main.ProfileSizeCombo.SelectedIndex = profile;
        }

        [Fact]
        public void SectionTypeSetsLabelsUnitsFinishingsAndTheTorsionBox()
        {
            main.SectionTypeCombo.SelectedIndex = 3;
            // Label blocks read as one-column arrays; a null entry shows that the label is emptied
            // for this section type.
            Assert.Equal("#2804", ((object[,])Cell(main, "#2563"))[1, 1]);
            Assert.Null(((object[,])Cell(main, "#2563"))[3, 1]);
            Assert.Equal("#2775", ((object[,])Cell(main, "#2576"))[2, 1]);
            Assert.Null(((object[,])Cell(main, "#2576"))[3, 1]);
            Assert.Equal(2, main.FinishingCombo.Items.Count);
            // For type 3 the torsion box is forced checked and disabled; type 0 below re-enables
            // it and clears it.
            Assert.True(main.TorsionRestraintCheck.Checked);
            Assert.False(main.TorsionRestraintCheck.Enabled);

            main.SectionTypeCombo.SelectedIndex = 1;
            Assert.Equal("#2784", ((object[,])Cell(main, "#2563"))[3, 1]);
            Assert.Null(((object[,])Cell(main, "#2563"))[4, 1]);
            Assert.Equal(3, main.FinishingCombo.Items.Count);

            main.SectionTypeCombo.SelectedIndex = 0;
            Assert.Equal("#2768", ((object[,])Cell(main, "#2563"))[5, 1]);
            Assert.Equal("#2775", ((object[,])Cell(main, "#2576"))[5, 1]);
            Assert.Equal(2, main.FinishingCombo.Items.Count);
            Assert.False(main.TorsionRestraintCheck.Checked);
            Assert.True(main.TorsionRestraintCheck.Enabled);
        }

        [Fact]
        public void FinishingListsEveryProfileOfItsLibrary()
        {
            // Each triple is type index, finishing index and the number of profiles expected in
            // its list.
            var libraries = new[] { new[] { 0, 0, 120 }, new[] { 1, 0, 112 }, new[] { 1, 1, 164 }, new[] { 2, 0, 106 },
                new[] { 2, 1, 142 }, new[] { 3, 0, 220 }, new[] { 3, 1, 221 } };
            foreach (int[] library in libraries)
            {
                SelectProfile(library[0], library[1], 0);
                Assert.Equal(library[2], main.ProfileSizeCombo.Items.Count);
                // A non-empty last entry shows that the list has no blank rows at its end.
                Assert.False(string.IsNullOrEmpty((string)main.ProfileSizeCombo.Items[library[2] - 1]));
            }
            // Index 119 is the last of the 120 profiles in the first library.
            Assert.Equal("HEA 1000", SelectProfileAndName(0, 0, 119));

            main.SectionTypeCombo.SelectedIndex = 0;
            main.FinishingCombo.SelectedIndex = 1;
            // Type 0 with finishing 1 has no library, so the profile list is emptied.
            Assert.Empty(main.ProfileSizeCombo.Items);
        }

        string SelectProfileAndName(int type, int finishing, int profile)
        {
            SelectProfile(type, finishing, profile);
            return (string)main.ProfileSizeCombo.SelectedItem;
        }

        [Fact]
        public void ProfileFillsTheDimensionsAndTheSectionProperties()
        {
            SelectProfile(0, 0, 9);
            // Index 9 first makes the switch to 10 a real change even if 10 was already selected.
            SelectProfile(0, 0, 10);   // IPE 300
            // Dimensions in mm: h, b, t_w, t_f and r; Cast enumerates the 1-based array row by
            // row.
            Assert.Equal(new object[] { 300.0, 150.0, 7.1, 10.7, 15.0 }, ((object[,])Cell(main, "IHs_Values")).Cast<object>());
            // In both cases B_Ed is minus half the height: -300 / 2 here and -50 / 2 for the RHS.
            Assert.Equal(-150.0, Number(main, "B_Ed"));
            var properties = (object[,])Cell(main, "o_sectionPropertyRange");
            Assert.Equal(53.81, (double)properties[1, 1], 2);      // A [cm2]
            Assert.Equal(8356, (double)properties[1, 2], 0);       // I_y [cm4]
            Assert.Equal(628.4, (double)properties[1, 6], 1);      // W_pl,y [cm3]

            SelectProfile(1, 0, 3);   // RHS 50x30x5 hot-finished: the I/H-only cells are emptied
            Assert.Equal(new object[] { 50.0, 30.0, 5.0, null, null }, ((object[,])Cell(main, "IHs_Values")).Cast<object>());
            Assert.Equal(-25.0, Number(main, "B_Ed"));
            properties = (object[,])Cell(main, "o_sectionPropertyRange");
            // 2 t (h + b - 2 t) less the corners between the outer radius 1.5 t and the inner t.
            Assert.Equal((2 * 5 * 70 - (4 - Math.PI) * (7.5 * 7.5 - 5 * 5)) / 100, (double)properties[1, 1], 6);

            main.FinishingCombo.SelectedIndex = 2;   // welded tube: no library, properties zeroed
            Assert.All(((object[,])Cell(main, "o_sectionPropertyRange")).Cast<object>(), v => Assert.Equal(0.0, v));
        }

        [Fact]
        public void SteelGradeFollowsTheMaterialSheetIntoTheInput()
        {
            main.SteelGradeCombo.SelectedIndex = 0;
            // Index 0 first so that index 2 counts as a change; the grade cell then shows 355 MPa.
            main.SteelGradeCombo.SelectedIndex = 2;
            Assert.Equal(355.0, Number(main, "#2458"));
            main.GetSystemValues();
            // GetSystemValues converts the MPa cell to Pa; the store keeps the grade index in slot
            // 3.
            Assert.Equal(355e6, main.InputData.f_yield);
            Assert.Equal(2, SheetRegistry.SelectionStore.GetStoredIndices()[3]);
        }

        [Fact]
        public void ForkRestraintsAndMcrRadiosAreStoredExclusiveAndUsed()
        {
            main.NForkCombo.SelectedIndex = 2;
            main.AutoMcritRadio.Checked = true;
            // The two radios exclude each other.
            Assert.False(main.ManualMcritRadio.Checked);
            main.GetSystemValues();
            Assert.Equal(2, main.InputData.N_restr);
            Assert.Equal(SemiCompLib.DataClasses.EMcrit_Method.LTBeam, main.InputData.Mcrit_Method);
            Assert.Equal(2, SheetRegistry.SelectionStore.GetStoredIndices()[4]);

            main.ManualMcritRadio.Checked = true;
            Assert.False(main.AutoMcritRadio.Checked);
            CExcelHelper.WriteDoubleToCell(main, "McC_zero_Manual", 250);
            main.NForkCombo.SelectedIndex = 0;
            main.GetSystemValues();
            Assert.Equal(SemiCompLib.DataClasses.EMcrit_Method.Manual, main.InputData.Mcrit_Method);
            // The manual M_cr,0 of 250 kNm is read into the input in N m.
            Assert.Equal(250e3, main.InputData.Mcrit_zero);
        }

        [Fact]
        public void EachScenarioFillsTheSheetAndRunComputesFromIt()
        {
            // Expected per scenario 1 to 7: length in m, normal force in kN, section type and
            // profile index.
            double[] length = { 3.5, 3.5, 4, 4, 3.75, 3.5, 4 };
            double[] normalForce = { -210, -800, -800, -300, -500, -946.8, -376.5 };
            int[] type = { 0, 0, 1, 1, 0, 0, 1 };
            int[] profile = { 6, 15, 66, 66, 15, 105, 73 };
            for (int k = 1; k <= 7; k++)
            {
                // Index 0 first so that returning to scenario k still raises the change handler.
                main.ScenarioCombo.SelectedIndex = 0;
                main.ScenarioCombo.SelectedIndex = k;
                Assert.Equal(length[k - 1], Number(main, "L_cr"));
                Assert.Equal(normalForce[k - 1], Number(main, "N_Ed"));
                Assert.Equal(type[k - 1], main.SectionTypeCombo.SelectedIndex);
                Assert.Equal(profile[k - 1], main.ProfileSizeCombo.SelectedIndex);
                main.RunButton.PerformClick();
                var output = (object[,])Cell(SheetRegistry.OutputSheet, "outputData");
                // The output has one row per point along the member; row 189 is x = L and row 1
                // holds N.
                Assert.Equal(length[k - 1], (double)output[189, 1], 9);
                Assert.Equal(normalForce[k - 1], (double)output[1, 2], 9);
            }
            // Only the last scenario run, number 7, is checked for these cells.
            Assert.Equal(double.PositiveInfinity, Number(main, "Mcrit_Manual"));   // scenario 7
            Assert.Equal(6.0, Number(main, "r"));
        }

        [Fact]
        public void RunWritesForcesAndDeflectionsAt189Points()
        {
            SelectProfile(0, 0, 10);   // IPE 300, 4 m, q_z = 10 kN/m, M_y = 40 kNm at the right end
            var cells = new[] { "L_cr", "N_Ed", "Mz_Ed", "My_Ed", "e_Mz", "e_My", "Vz_Ed", "Vy_Ed", "e_Vy", "e_Vz" };
            // The 10 written to Vz_Ed is the line load q_z of 10 kN/m; 40 is the end moment M_y in
            // kNm.
            var values = new[] { 4.0, -100, 0, 40, 0, 0, 10, 0, 0, 0 };
            for (int i = 0; i < cells.Length; i++) CExcelHelper.WriteDoubleToCell(main, cells[i], values[i]);
            main.RunButton.PerformClick();
            var output = (object[,])Cell(SheetRegistry.OutputSheet, "outputData");
            Assert.Equal(189, output.GetLength(0));
            // Row 95 of 189 is the middle point, (95 - 1) / 188 = 0.5, so x = 2 m.
            Assert.Equal(2.0, (double)output[95, 1], 9);
            Assert.Equal(-100.0, (double)output[95, 2], 9);
            // 20 kNm from the load plus half the end moment, 20 kNm.
            Assert.Equal(10 * 16 / 8.0 + 20, (double)output[95, 3], 9);
            // Column 5 at x = 0 is the shear: 20 + 40 / 4 = 30 kN.
            Assert.Equal(10 * 4 / 2.0 + 40 / 4.0, (double)output[1, 5], 9);
            double ei = 210e9 * 8356e-8;
            // Deflection in mm: 1.90 + 2.28, about 4.18 mm.
            Assert.Equal((5 * 10e3 * 256 / (384 * ei) + 40e3 * 16 / (16 * ei)) * 1000, (double)output[95, 7], 1);

            SelectProfile(3, 0, 40);   // a CHS: the same run for a tube
            main.RunButton.PerformClick();
            output = (object[,])Cell(SheetRegistry.OutputSheet, "outputData");
            Assert.Equal(40.0, (double)output[95, 3], 9);
            // For the tube the t_f cell holds the outer diameter and t_w the wall; the area is
            // converted from mm2 to cm2.
            double d = Number(main, "t_f"), t = Number(main, "t_w");
            double area = Math.PI * (d * d - (d - 2 * t) * (d - 2 * t)) / 4 / 100;
            Assert.Equal(area, (double)((object[,])Cell(main, "o_sectionPropertyRange"))[1, 1], 6);
        }
    }
}
