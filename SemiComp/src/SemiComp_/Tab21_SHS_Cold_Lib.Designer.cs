namespace SemiComp_ {

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(13)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class Tab21_SHS_Cold_Lib : Microsoft.Office.Tools.Excel.Worksheet {

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Tab21_SHS_Cold_Lib() : base("Tab21_SHS_Cold_Lib", "Tab21_SHS_Cold_Lib") {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            Shared.SheetRegistry.ShsColdSheet = this;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }

        private void Tab21_SHS_Cold_Lib_Startup(object sender, System.EventArgs e) {
        }

        private void Tab21_SHS_Cold_Lib_Shutdown(object sender, System.EventArgs e) {
        }
    }
}
