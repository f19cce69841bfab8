/*
 * Registers the workbook host item as SheetRegistry.Workbook during initialization.
 */
namespace SemiComp_ {

    /// <summary>
    /// Startup index 0 makes the host create and initialize the workbook before the sheets with
    /// higher indices, because Host.Start sorts host items by this index.
    /// </summary>
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed class ThisWorkbook : Microsoft.Office.Tools.Excel.Workbook {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ThisWorkbook() : base("ThisWorkbook", "ThisWorkbook") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.Workbook = this;
        }
    }
}
