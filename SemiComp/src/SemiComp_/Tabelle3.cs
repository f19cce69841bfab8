/*
 * Keeps six integer selections in fixed cells of this sheet. Each Write_ method stores one index
 * in its cell, and GetStoredIndices reads all six back in the same order, so saving the workbook
 * keeps them between runs. The sheet registers itself as SheetRegistry.SelectionStore during
 * initialization.
 */
namespace SemiComp_ {

    /// <summary>
    /// The selection store: keeps the main sheet's six selections in its cells B1:B6 (section
    /// type, finishing, profile, steel grade, fork restraints, scenario menu), so that they are
    /// saved with the workbook and come back at the next start.
    /// </summary>
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(1)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed class Tabelle3 : Microsoft.Office.Tools.Excel.Worksheet {

        /// <summary>
        /// An entry's position in this array fixes which selection its cell holds; the Write_
        /// methods and GetStoredIndices both depend on it, so reordering it would mismatch data
        /// already saved.
        /// </summary>
        private static readonly string[] cells = { "B1", "B2", "B3", "B4", "B5", "B6" };

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tabelle3() : base("Tabelle3", "Tabelle3") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.SelectionStore = this;
        }

        /// <summary>
        /// Returns a new six-element array whose element i is read from cells[i]; for example,
        /// element 2 comes from B3, the cell Write_LibraryIndex sets.
        /// </summary>
        public int[] GetStoredIndices() {
            int[] indices = new int[cells.Length];
            for (int i = 0; i < cells.Length; i++) {
                indices[i] = CExcelHelper.GetCellValueAsInt(this, cells[i]);
            }
            return indices;
        }

        public void Write_SectionTypeIndex(int aIndex) {
            CExcelHelper.WriteIntToCell(this, cells[0], aIndex);
        }

        public void Write_FinishingIndex(int aIndex) {
            CExcelHelper.WriteIntToCell(this, cells[1], aIndex);
        }

        public void Write_LibraryIndex(int aIndex) {
            CExcelHelper.WriteIntToCell(this, cells[2], aIndex);
        }

        public void Write_SteelGradeIndex(int aIndex) {
            CExcelHelper.WriteIntToCell(this, cells[3], aIndex);
        }

        public void Write_NForkIndex(int aIndex) {
            CExcelHelper.WriteIntToCell(this, cells[4], aIndex);
        }

        public void Write_ScenarioIndex(int aIndex) {
            CExcelHelper.WriteIntToCell(this, cells[5], aIndex);
        }
    }
}
