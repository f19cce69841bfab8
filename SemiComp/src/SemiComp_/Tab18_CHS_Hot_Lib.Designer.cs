namespace SemiComp_ {

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(10)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class Tab18_CHS_Hot_Lib : Microsoft.Office.Tools.Excel.Worksheet {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tab18_CHS_Hot_Lib() : base("Tab18_CHS_Hot_Lib", "Tab18_CHS_Hot_Lib") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.ChsHotSheet = this;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }

        private void Tab18_CHS_Hot_Lib_Startup(object sender, System.EventArgs e) {
        }

        private void Tab18_CHS_Hot_Lib_Shutdown(object sender, System.EventArgs e) {
        }
    }
}
