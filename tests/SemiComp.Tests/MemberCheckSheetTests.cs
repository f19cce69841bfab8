/*
 * Drives the member-check sheet: Member sets a 3 m member on the main sheet and resets the check
 * sheet's two method boxes, then the Check button runs and results are read as doubles from column
 * B of the check sheet. The same shared sheets as the main-sheet tests are used, so every setting
 * the check depends on is written again each time. The cell assertions link results to the inputs
 * and to each other, for example a utilisation recomputed from the resistance and reduction cells.
 */
using System;
using System.IO;
using SemiComp_;
using Shared;
using Xunit;

namespace SemiComp.Tests
{
    /// <summary>The member-check sheet's Check button, for each choice the sheet offers.</summary>
    [Collection("workbook")]
    public class MemberCheckSheetTests
    {
        readonly Tabelle1 main = SheetRegistry.PrimarySheet;
        readonly Tabelle2 check = SheetRegistry.MemberCheckSheet;

        /// <summary>
        /// Reads one check-sheet cell as a double.
        /// </summary>
        double B(string cell) { return CExcelHelper.GetCellValueAsDouble(check, cell); }

        /// <summary>A 3 m member, N = -200 kN, M_y = 50 kNm at the right end, manual M_cr 300 / 250 kNm.</summary>
        void Member(int type, int finishing, int profile, double normalForce)
        {
            main.ScenarioCombo.SelectedIndex = 0;
            main.SectionTypeCombo.SelectedIndex = type;
            main.FinishingCombo.SelectedIndex = finishing;
            main.ProfileSizeCombo.SelectedIndex = profile;
            main.SteelGradeCombo.SelectedIndex = 0;
            main.NForkCombo.SelectedIndex = 0;
            main.StrongBendingRestraintCheck.Checked = main.WeakBendingRestraintCheck.Checked = false;
            // Only type 0 gets its torsion box cleared; for type 3 the box stays checked and
            // disabled.
            if (type == 0) main.TorsionRestraintCheck.Checked = false;
            var cells = new[] { "L_cr", "N_Ed", "Mz_Ed", "My_Ed", "e_Mz", "e_My", "Vz_Ed", "Vy_Ed", "e_Vy", "e_Vz", "B_Ed", "Mcrit_Manual", "McC_zero_Manual" };
            var values = new[] { 3.0, normalForce, 0, 50, 0, 0, 0, 0, 0, 0, 0, 300, 250 };
            for (int i = 0; i < cells.Length; i++) CExcelHelper.WriteDoubleToCell(main, cells[i], values[i]);
            // Manual M_cr makes the check read 300 and 250 kNm from the cells just written.
            main.ManualMcritRadio.Checked = true;
            check.InteractionMethodBox.SelectedIndex = 0;
            check.CrossSectionResBox.SelectedIndex = 0;
        }

        [Fact]
        public void ISectionWithManualMcrIsCheckedAndTheUtilisationTableFilled()
        {
            Member(0, 0, 10, -200);   // IPE 300, S235
            check.CheckButton.PerformClick();
            Assert.Equal(300, B("B73"), 9);
            Assert.Equal(-200, B("B58"), 9);
            Assert.Equal(50, B("B59"), 6);
            // The axial term is 200 kN over the product of the cells B61 and B55.
            Assert.Equal(200 / (B("B61") * B("B55")), B("B80"), 9);
            Assert.Equal(50 / (B("B76") * B("B56")), B("B82"), 9);
            // 6.61 from the cells: N term + k_yy M_y / (chi_LT,mod M_y,Rk); M_z = 0.
            Assert.Equal(B("B80") + B("B89") * B("B59") / (B("B76") * B("B56")), B("B83"), 9);
            Assert.InRange(B("B83"), 0.2, 1.0);

            // The table spans 61 rows by 7 columns; column 1 numbers the rows 1 to 61, and the
            // last row is at x = 3 m with the end moment of 50 kNm.
            var table = (object[,])SheetRegistry.UtilisationSheet.get_Range("B133:H193", Type.Missing).Value2;
            Assert.Equal(1.0, table[1, 1]);
            Assert.Equal(61.0, table[61, 1]);
            Assert.Equal(3.0, (double)table[61, 2], 9);
            Assert.Equal(50.0, (double)table[61, 4], 6);
            Assert.Equal(B("B86"), (double)table[61, 6], 9);
        }

        [Fact]
        public void AutomaticMcrIsReadFromTheFileAndAMissingFileRaises()
        {
            Member(0, 0, 10, -200);
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "400\n320\n");
            // A path string is written to the named cell directly through Value2.
            main.get_Range("NameAndPath_Inputfile", Type.Missing).Value2 = path;
            main.AutoMcritRadio.Checked = true;
            check.CheckButton.PerformClick();
            Assert.Equal(400, B("B73"), 9);
            Assert.Equal(320, B("B106"), 9);   // Annex A: M_cr,0 for uniform bending

            File.Delete(path);
            Assert.Throws<FileNotFoundException>(() => check.CheckButton.PerformClick());
            // Switches back to manual so that later runs in the shared sheets do not read the
            // deleted file.
            main.ManualMcritRadio.Checked = true;
        }

        [Fact]
        public void TubeHasNoLateralTorsionalBuckling()
        {
            Member(1, 0, 40, -200);   // a hot-finished RHS
            check.CheckButton.PerformClick();
            // A tube has no M_cr, so the cell shows the text "inf.", the reduction is 1 and the
            // lateral-torsional term B82 is 0.
            Assert.Equal("inf.", check.get_Range("B73", Type.Missing).Value2);
            Assert.Equal(1, B("B76"));
            Assert.Equal(0, B("B77"));
            Assert.Equal(0, B("B82"));
            // The M_y term then uses 50 / B56 with no lateral-torsional reduction.
            Assert.Equal(B("B80") + B("B89") * 50 / B("B56"), B("B83"), 9);
        }

        [Fact]
        public void InteractionAndResistanceBoxesSelectTheMethods()
        {
            Member(0, 0, 10, -200);
            check.CheckButton.PerformClick();
            double annexA = B("B89");
            double cmy0 = B("B114");
            check.InteractionMethodBox.SelectedIndex = 1;
            check.CheckButton.PerformClick();
            // Interaction index 1 must change the k_yy cell.
            Assert.NotEqual(annexA, B("B89"), 3);
            Assert.Equal(cmy0, B("B114"), 12);   // the Annex A values are reported either way
            Assert.Equal(0.6, B("B122"), 9);     // Annex B C_my for psi = 0

            // Pure compression of IPE 300: web class 2 by Eurocode, class 3 by the semi-compact limits.
            Member(0, 0, 10, -500);
            CExcelHelper.WriteDoubleToCell(main, "My_Ed", 0);
            check.CheckButton.PerformClick();
            // c/t = 35.01 is below the Eurocode class-2 limit of 38, so the web is class 2.
            Assert.Equal(2, B("B42"));
            Assert.Equal(38, B("B40"), 9);
            check.CrossSectionResBox.SelectedIndex = 1;
            check.CheckButton.PerformClick();
            Assert.Equal(3, B("B42"));
            // The semi-compact class-2 limit 188 / 5.53 = 33.996 lies below 35.01, so the web
            // becomes class 3.
            Assert.Equal(188 / 5.53, B("B40"), 9);
        }
    }
}
