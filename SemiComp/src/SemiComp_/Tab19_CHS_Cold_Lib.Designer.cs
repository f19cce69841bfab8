namespace SemiComp_ {

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(11)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class Tab19_CHS_Cold_Lib : Microsoft.Office.Tools.Excel.Worksheet {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tab19_CHS_Cold_Lib() : base("Tab19_CHS_Cold_Lib", "Tab19_CHS_Cold_Lib") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.ChsColdSheet = this;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }

        private void Tab19_CHS_Cold_Lib_Startup(object sender, System.EventArgs e) {
        }

        private void Tab19_CHS_Cold_Lib_Shutdown(object sender, System.EventArgs e) {
        }
    }
}
