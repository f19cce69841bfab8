/*
 * Registers this worksheet as SheetRegistry.ThirteenthSheet during initialization; the class has
 * no other behaviour.
 */
namespace SemiComp_ {

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(5)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed class Tabelle13 : Microsoft.Office.Tools.Excel.Worksheet {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tabelle13() : base("Tabelle13", "Tabelle13") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            // Host.Start calls every item's Initialize before any FinishInitialization, so this
            // registry field is set before the startup code of any host item runs.
            base.Initialize();
            Shared.SheetRegistry.ThirteenthSheet = this;
        }
    }
}
