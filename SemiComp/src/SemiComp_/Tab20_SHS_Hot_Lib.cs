/*
 * Keeps System.Type.Missing for omitted optional interop arguments and attaches this sheet's
 * startup and shutdown handlers to its lifecycle events.
 */
namespace SemiComp_ {
    using System;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Interop.Excel;
    using Excel = Microsoft.Office.Interop.Excel;

    public sealed partial class Tab20_SHS_Hot_Lib {
        private object missing = System.Type.Missing;

        /// <summary>
        /// Must run before Startup is raised, or the startup handler misses it.
        /// </summary>
        private void InternalStartup() {
            this.Startup += new System.EventHandler(Tab20_SHS_Hot_Lib_Startup);
            this.Shutdown += new System.EventHandler(Tab20_SHS_Hot_Lib_Shutdown);
        }
    }
}
