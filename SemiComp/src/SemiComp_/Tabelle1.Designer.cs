namespace SemiComp_ {
    
    
    partial class Tabelle1 {

        #region "Fields"

        internal Microsoft.Office.Tools.Excel.Chart SectionChart1;

        internal Microsoft.Office.Tools.Excel.Chart SectionChart2;

        internal Microsoft.Office.Tools.Excel.Chart SectionChart3;

        internal Microsoft.Office.Tools.Excel.Chart SectionChart4;

        internal Microsoft.Office.Tools.Excel.Chart SectionChart5;

        internal Microsoft.Office.Tools.Excel.Chart SectionChart6;

        internal Microsoft.Office.Tools.Excel.NamedRange ResultsNamedRange;

        internal Microsoft.Office.Tools.Excel.Controls.Button RunButton;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox SectionTypeCombo;

        internal Microsoft.Office.Tools.Excel.Controls.CheckBox TorsionRestraintCheck;

        internal Microsoft.Office.Tools.Excel.Controls.CheckBox StrongBendingRestraintCheck;

        internal Microsoft.Office.Tools.Excel.Controls.CheckBox WeakBendingRestraintCheck;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox SteelGradeCombo;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox FinishingCombo;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox ProfileSizeCombo;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox NForkCombo;

        internal Microsoft.Office.Tools.Excel.Controls.RadioButton ManualMcritRadio;

        internal Microsoft.Office.Tools.Excel.Controls.RadioButton AutoMcritRadio;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox ScenarioCombo;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        private object missing = global::System.Type.Missing;

        #endregion
    }
}
