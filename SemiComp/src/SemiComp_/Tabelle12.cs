/*
 * Registers the utilisation sheet in the shared sheet registry when the host initializes it, so
 * other code can reach it as SheetRegistry.UtilisationSheet.
 */
namespace SemiComp_ {

    /// <summary>
    /// Startup index 4 places this sheet after the workbook (0) and the selection store (1) in the
    /// host's creation and initialization order.
    /// </summary>
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(4)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    /// <summary>The utilisation table: the member check writes the 61 checked points into B133:H193.</summary>
    public sealed class Tabelle12 : Microsoft.Office.Tools.Excel.Worksheet {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tabelle12() : base("Tabelle12", "Tabelle12") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.UtilisationSheet = this;
        }
    }
}
