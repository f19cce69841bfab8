/*
 * Makes the output sheet reachable as SheetRegistry.OutputSheet once the host has initialized it;
 * the sheet has no logic of its own.
 */
namespace SemiComp_ {

    /// <summary>
    /// Index 6 puts it after Tabelle13 (5) and before the hot and cold library sheets (10 to 13) in
    /// the host's startup order.
    /// </summary>
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(6)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    /// <summary>Holds outputData, the forces and deflections at 189 points that Run writes.</summary>
    public sealed class Tabelle14 : Microsoft.Office.Tools.Excel.Worksheet {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tabelle14() : base("Tabelle14", "Tabelle14") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.OutputSheet = this;
        }
    }
}
