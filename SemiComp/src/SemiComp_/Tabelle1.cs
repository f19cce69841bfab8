/*
 * Drives a steel cross-section workbook sheet. Combo boxes, check boxes and radio buttons choose
 * the section type, finishing, profile, steel grade, fork boundary and Mcrit method, and their
 * handlers cascade. A section type change swaps the finishing list, a finishing change reloads the
 * profile list from a library sheet reached through SheetRegistry, and a profile change writes
 * dimensions to named ranges and recomputes section properties. The run button collects loads,
 * system values and section dimensions into one shared SInput_Data, has Statics evaluate 189
 * stations along the system length, and writes the results to the output sheet. Each handler
 * stores its selected index in SheetRegistry.SelectionStore so that Startup can restore the last
 * state, and the scenario presets drive the same handlers by setting control values.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using SemiCompLib.DataClasses;
using SemiCompLib.Processing;
using SemiCompLib.PreProcessing;
using Shared;
using Excel = Microsoft.Office.Interop.Excel;
using VstoExcel = Microsoft.Office.Tools.Excel;



namespace SemiComp_
{
    /// <summary>
    /// Code behind class for the \"Main\" sheet of the workbook.
    /// </summary>    
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(2)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    public sealed partial class Tabelle1 : global::Microsoft.Office.Tools.Excel.Worksheet {

        #region Data Binding Support

        /// <summary>
        /// Both base arguments come from the same EmbeddedData entry.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Tabelle1() : base(EmbeddedData.ad(3179), EmbeddedData.ad(3179)) {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            // The base initialisation must run first because ItemProvider and HostContext, which
            // every control constructor below uses, come from it.
            base.Initialize();
            // Publishing this sheet before any control exists lets code on other sheets reach it
            // through SheetRegistry from the start.
            SheetRegistry.PrimarySheet = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            // InitializeControls creates the control fields and InitializeComponents then
            // configures them, so swapping these two calls would dereference null fields.
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            // InternalStartup attaches the Startup handler, so it has to run before OnStartup
            // raises that event, or Tabelle1_Startup would never run.
            this.InternalStartup();
            this.OnStartup();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings() {
            // BindToData is empty, so this pair only opens and closes the init brackets on the
            // sheet, charts and named range.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData() {
            // Without a data host there is no cache to read, so the method returns quietly.
            if ((this.DataHost == null)) {
                return;
            }
            // Cached values are copied into this sheet only once the host reports that its cache
            // is ready.
            if (this.DataHost.IsCacheInitialized) {
                this.DataHost.FillCachedData(this);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        private void InitializeData() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        private void BindToData() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string name) {
            // This wrapper and the three that follow each forward to DataHost with this sheet as
            // the owner, and none of them checks DataHost for null.
            this.DataHost.StartCaching(this, name);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string name) {
            this.DataHost.StopCaching(this, name);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string name) {
            return this.DataHost.IsCached(this, name);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string name) {
            return this.DataHost.NeedsFill(this, name);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization() {
            // The sheet opens its init first and the charts and named range follow, and
            // EndInitialization closes them in exactly the reverse order.
            this.BeginInit();
            this.SectionChart1.BeginInit();
            this.SectionChart2.BeginInit();
            this.SectionChart3.BeginInit();
            this.SectionChart4.BeginInit();
            this.SectionChart5.BeginInit();
            this.SectionChart6.BeginInit();
            this.ResultsNamedRange.BeginInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization() {
            // The reverse order keeps the init brackets nested: the last component opened is the
            // first one closed.
            this.ResultsNamedRange.EndInit();
            this.SectionChart6.EndInit();
            this.SectionChart5.EndInit();
            this.SectionChart4.EndInit();
            this.SectionChart3.EndInit();
            this.SectionChart2.EndInit();
            this.SectionChart1.EndInit();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls() {
            // Every host control is bound to this sheet through ItemProvider and HostContext, and
            // its identifier and location come from EmbeddedData entries. Charts and the named
            // range take one name entry, while the Forms controls pass the same entry twice.
            this.SectionChart1 = new Microsoft.Office.Tools.Excel.Chart(this.ItemProvider, this.HostContext, EmbeddedData.ad(1), this, EmbeddedData.ad(34));
            this.SectionChart2 = new Microsoft.Office.Tools.Excel.Chart(this.ItemProvider, this.HostContext, EmbeddedData.ad(49), this, EmbeddedData.ad(84));
            this.SectionChart3 = new Microsoft.Office.Tools.Excel.Chart(this.ItemProvider, this.HostContext, EmbeddedData.ad(101), this, EmbeddedData.ad(136));
            this.SectionChart4 = new Microsoft.Office.Tools.Excel.Chart(this.ItemProvider, this.HostContext, EmbeddedData.ad(153), this, EmbeddedData.ad(188));
            this.SectionChart5 = new Microsoft.Office.Tools.Excel.Chart(this.ItemProvider, this.HostContext, EmbeddedData.ad(205), this, EmbeddedData.ad(240));
            this.SectionChart6 = new Microsoft.Office.Tools.Excel.Chart(this.ItemProvider, this.HostContext, EmbeddedData.ad(257), this, EmbeddedData.ad(292));
            this.ResultsNamedRange = new Microsoft.Office.Tools.Excel.NamedRange(this.ItemProvider, this.HostContext, EmbeddedData.ad(309), this, EmbeddedData.ad(348));
            // The last EmbeddedData entry of each control reappears as that control's Name in
            // InitializeComponents, for example entry 464 for RunButton.
            this.RunButton = new Microsoft.Office.Tools.Excel.Controls.Button(this.ItemProvider, this.HostContext, EmbeddedData.ad(387), EmbeddedData.ad(387), this, EmbeddedData.ad(464));
            this.SectionTypeCombo = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(495), EmbeddedData.ad(495), this, EmbeddedData.ad(572));
            this.TorsionRestraintCheck = new Microsoft.Office.Tools.Excel.Controls.CheckBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(597), EmbeddedData.ad(597), this, EmbeddedData.ad(674));
            this.StrongBendingRestraintCheck = new Microsoft.Office.Tools.Excel.Controls.CheckBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(701), EmbeddedData.ad(701), this, EmbeddedData.ad(778));
            this.WeakBendingRestraintCheck = new Microsoft.Office.Tools.Excel.Controls.CheckBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(805), EmbeddedData.ad(805), this, EmbeddedData.ad(882));
            this.SteelGradeCombo = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(911), EmbeddedData.ad(911), this, EmbeddedData.ad(988));
            this.FinishingCombo = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(1011), EmbeddedData.ad(1011), this, EmbeddedData.ad(1088));
            this.ProfileSizeCombo = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(1119), EmbeddedData.ad(1119), this, EmbeddedData.ad(1196));
            this.NForkCombo = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(1221), EmbeddedData.ad(1221), this, EmbeddedData.ad(1298));
            this.ManualMcritRadio = new Microsoft.Office.Tools.Excel.Controls.RadioButton(this.ItemProvider, this.HostContext, EmbeddedData.ad(1327), EmbeddedData.ad(1327), this, EmbeddedData.ad(1404));
            this.AutoMcritRadio = new Microsoft.Office.Tools.Excel.Controls.RadioButton(this.ItemProvider, this.HostContext, EmbeddedData.ad(1429), EmbeddedData.ad(1429), this, EmbeddedData.ad(1506));
            this.ScenarioCombo = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.ad(1531), EmbeddedData.ad(1531), this, EmbeddedData.ad(1608));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents() {
            // Here the charts and the named range enter init before the sheet does, and they close
            // before the sheet's own EndInit at the end of this block.
            this.SectionChart1.BeginInit();
            this.SectionChart2.BeginInit();
            this.SectionChart3.BeginInit();
            this.SectionChart4.BeginInit();
            this.SectionChart5.BeginInit();
            this.SectionChart6.BeginInit();
            this.ResultsNamedRange.BeginInit();
            this.BeginInit();
            // 
            // RunButton
            // 
            this.RunButton.BackColor = global::System.Drawing.SystemColors.Control;
            this.RunButton.ForeColor = global::System.Drawing.SystemColors.ControlText;
            // The same EmbeddedData entry that was used as the last constructor argument becomes
            // the control's Name.
            this.RunButton.Name = EmbeddedData.ad(464);
            this.RunButton.Text = EmbeddedData.ad(1655);
            this.RunButton.UseVisualStyleBackColor = false;
            // 
            // SectionTypeCombo
            // 
            this.SectionTypeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // These four entries give the indices 0 to 3 that UpdateSectionProperties,
            // Btn_Execute, cs_Type, finishing and profileSize all branch on.
            this.SectionTypeCombo.Items.AddRange(new object[] {
                EmbeddedData.ad(1690),
                EmbeddedData.ad(1721),
                EmbeddedData.ad(1774),
                EmbeddedData.ad(1817)});
            // With four items and a limit of five, the whole list shows without scrolling.
            this.SectionTypeCombo.MaxDropDownItems = 5;
            this.SectionTypeCombo.Name = EmbeddedData.ad(572);
            // 
            // TorsionRestraintCheck
            // 
            this.TorsionRestraintCheck.Name = EmbeddedData.ad(674);
            this.TorsionRestraintCheck.Text = EmbeddedData.ad(1864);
            // 
            // StrongBendingRestraintCheck
            // 
            this.StrongBendingRestraintCheck.Name = EmbeddedData.ad(778);
            this.StrongBendingRestraintCheck.Text = EmbeddedData.ad(1901);
            // 
            // WeakBendingRestraintCheck
            // 
            this.WeakBendingRestraintCheck.Name = EmbeddedData.ad(882);
            this.WeakBendingRestraintCheck.Text = EmbeddedData.ad(1964);
            // 
            // SteelGradeCombo
            // 
            this.SteelGradeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // These five entries match steelGrade's cases 0 to 4, each of which links the strength
            // cell to a different row of the material sheet.
            this.SteelGradeCombo.Items.AddRange(new object[] {
                EmbeddedData.ad(2023),
                EmbeddedData.ad(2032),
                EmbeddedData.ad(2041),
                EmbeddedData.ad(2050),
                EmbeddedData.ad(2059)});
            this.SteelGradeCombo.Name = EmbeddedData.ad(988);
            // 
            // FinishingCombo
            // 
            this.FinishingCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // No items are added here, because cs_Type sets the DataSource to a finishing list
            // that depends on the section type.
            this.FinishingCombo.Name = EmbeddedData.ad(1088);
            // 
            // ProfileSizeCombo
            // 
            this.ProfileSizeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // This list is filled later by the finishing handler from a library sheet, and it can
            // run to 221 names, so twenty rows are shown at a time.
            this.ProfileSizeCombo.MaxDropDownItems = 20;
            this.ProfileSizeCombo.Name = EmbeddedData.ad(1196);
            // 
            // NForkCombo
            // 
            this.NForkCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The position chosen here, not the item text, is what GetSystemValues passes on as
            // N_Fork_Boundary.
            this.NForkCombo.Items.AddRange(new object[] {
                EmbeddedData.ad(2068),
                EmbeddedData.ad(2071),
                EmbeddedData.ad(2074),
                EmbeddedData.ad(2077),
                EmbeddedData.ad(2080)});
            this.NForkCombo.Name = EmbeddedData.ad(1298);
            // 
            // ManualMcritRadio
            // 
            this.ManualMcritRadio.Name = EmbeddedData.ad(1404);
            this.ManualMcritRadio.Text = EmbeddedData.ad(2083);
            // 
            // AutoMcritRadio
            // 
            this.AutoMcritRadio.Name = EmbeddedData.ad(1506);
            this.AutoMcritRadio.Text = EmbeddedData.ad(2120);
            // 
            // ScenarioCombo
            // 
            this.ScenarioCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The scenario list is assigned as a DataSource in Tabelle1_Startup.
            this.ScenarioCombo.Name = EmbeddedData.ad(1608);

            this.SectionChart1.EndInit();
            this.SectionChart2.EndInit();
            this.SectionChart3.EndInit();
            this.SectionChart4.EndInit();
            this.SectionChart5.EndInit();
            this.SectionChart6.EndInit();
            this.ResultsNamedRange.EndInit();
            this.EndInit();

            // Giving every control the sheet's BindingContext lets them all share one binding
            // manager for any data source.
            this.RunButton.BindingContext = this.BindingContext;
            this.SectionTypeCombo.BindingContext = this.BindingContext;
            this.TorsionRestraintCheck.BindingContext = this.BindingContext;
            this.StrongBendingRestraintCheck.BindingContext = this.BindingContext;
            this.WeakBendingRestraintCheck.BindingContext = this.BindingContext;
            this.SteelGradeCombo.BindingContext = this.BindingContext;
            this.FinishingCombo.BindingContext = this.BindingContext;
            this.ProfileSizeCombo.BindingContext = this.BindingContext;
            this.NForkCombo.BindingContext = this.BindingContext;
            this.ManualMcritRadio.BindingContext = this.BindingContext;
            this.AutoMcritRadio.BindingContext = this.BindingContext;
            this.ScenarioCombo.BindingContext = this.BindingContext;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown() {
            // Disposal runs in reverse creation order, and the host components are released before
            // the base shutdown.
            this.ResultsNamedRange.Dispose();
            this.SectionChart6.Dispose();
            this.SectionChart5.Dispose();
            this.SectionChart4.Dispose();
            this.SectionChart3.Dispose();
            this.SectionChart2.Dispose();
            this.SectionChart1.Dispose();
            base.OnShutdown();
        }

        #endregion
        #region Starting of UserCode
        private void Tabelle1_Startup(object sender, EventArgs e)
        {
            // Read once: each selection below fires handlers that write the store anew.
            int[] storedIndices = SheetRegistry.SelectionStore.GetStoredIndices();
            // Checking the manual radio button fires SelectedIndexUpdate, so the automatic radio
            // button starts unchecked.
            ManualMcritRadio.Checked = true;
            // ..............................................
            //Choose Application:
            ScenarioCombo.DataSource = new string[] { "Switch menu:", 
                "1. Determination of Compact Cross-Sections ",
                "2. Determination of (Semi-)Compact Cross-Sections:", 
                "3. Determination of Semi-Compact Cross-Sections:",
                "4. Determination of Semi-Compact Cross-Sections:",
                "5. Determination of (Semi-)Compact Cross-Sections incorporating Effective Width Method:",
                "6. Determination of (Semi-)Compact Cross-Sections incorporating Effective Width Method:",
                "7. Define your own calculation scenario"};

            //CS-Type
            SectionTypeCombo.SelectedIndex = storedIndices[0];
            //Finishing
            FinishingCombo.SelectedIndex = storedIndices[1];
            //Profile
            ProfileSizeCombo.SelectedIndex = storedIndices[2];
            //Steel Grade
            SteelGradeCombo.SelectedIndex = storedIndices[3];
            //N_Fork
            NForkCombo.SelectedIndex = storedIndices[4];
            //Scenario
            ScenarioCombo.SelectedIndex = storedIndices[5];


        }

        /// <summary>
        /// Nothing needs releasing here, since OnShutdown already disposes the host components.
        /// </summary>
        private void Tabelle1_Shutdown(object sender, EventArgs e)
        {
        }

        #region VSTO generated code

        /// <summary>
        /// Wires every control event to its handler. Both Mcrit radio buttons share one handler,
        /// which keeps them mutually exclusive.
        /// </summary>
        private void InternalStartup()
        {
            // Only the button click starts a full calculation. Every other handler just updates
            // the sheet and the selection store.
            this.RunButton.Click += new System.EventHandler(this.Btn_Execute);
            this.SectionTypeCombo.SelectedIndexChanged += new System.EventHandler(this.cs_Type);
            this.SteelGradeCombo.SelectedIndexChanged += new System.EventHandler(this.steelGrade);
            this.FinishingCombo.SelectedIndexChanged += new System.EventHandler(this.finishing);
            this.ProfileSizeCombo.SelectedIndexChanged += new System.EventHandler(this.profileSize);
            this.NForkCombo.SelectedIndexChanged += new System.EventHandler(this.N_Fork_Boundary);
            this.ManualMcritRadio.CheckedChanged += new System.EventHandler(this.SelectedIndexUpdate);
            this.AutoMcritRadio.CheckedChanged += new System.EventHandler(this.SelectedIndexUpdate);
            this.ScenarioCombo.SelectedIndexChanged += new System.EventHandler(this.choose_Application);
            // Startup is attached last, after the control handlers, so that the index restore in
            // Tabelle1_Startup cascades through them.
            this.Startup += new System.EventHandler(this.Tabelle1_Startup);
            this.Shutdown += new System.EventHandler(this.Tabelle1_Shutdown);
        }

        #endregion
        #endregion
        //
        #region Starting of Eventhandler

        #region Inputs:

        // Input_Data
        //     = Store all values from the inputs in this class!
        private SInput_Data inputData = new SInput_Data();



        // Profile_Values
        //     = Add-on calculated values for profiles (e.g. depth, width, t_f, t_w,...)
        private CCrossSection_Values crosssection_Values;

        /// <summary>
        /// While this is true, SelectedIndexUpdate may act. It turns false during the handler's own
        /// changes to the radio buttons, which blocks re-entry.
        /// </summary>
        private bool clearing = true;

        /// <summary>
        /// This returns the same instance that the Get* readers fill, so callers see whatever the
        /// last calculation or refresh wrote into it.
        /// </summary>
        public SInput_Data InputData { get => inputData; }

        #endregion

        /// <summary>
        /// Gathers the loads, system values and section dimensions into inputData just as
        /// Btn_Execute does, then refreshes only the section property cells, without running
        /// Statics. profileSize calls it after every profile change.
        /// </summary>
        private void UpdateSectionProperties()
        {
            //Get Load Values
            GetLoadValues();

            //Get System Values
            GetSystemValues();


            // Get Parameter for Cross Sectional Behaviour
            switch (SectionTypeCombo.SelectedIndex)
            {
                // The section type index picks the reader. An index of -1 falls to default, which
                // leaves the section data from the previous call in inputData.
                case 0:
                    GetIH_CS_Values();
                    break;
                case 1:
                    GetRHS_CS_Values();
                    break;
                case 2:
                    GetSHS_CS_Values();
                    break;
                case 3:
                    GetCHS_CS_Values();
                    break;
                default:
                    break;
            }


            // _ _ _ _ Fill Parameter in Inputs with data from cross-section hander/UI _ _ _ _ _ _

            crosssection_Values = new CCrossSection_Values(inputData);

            // The named range is expected to span one row of seven cells, matching cProfile.
            Excel.Range range = this.get_Range("o_sectionPropertyRange", missing);
            double[,] cProfile = new double[1,7];            

            //Section Properties:
            // Area, I_y, I_z, W_el,y
            cProfile[0, 0] = crosssection_Values.Area * 10000;             //[cm²]
            // Metres to centimetres: m² times 1e4 gives cm², m³ times 1e6 gives cm³, and m⁴ times
            // 1e8 gives cm⁴. For example, an Iyy of 8.356e-5 m⁴ becomes 8356 cm⁴.
            cProfile[0, 1] = crosssection_Values.Iyy * 100000000;          //[cm^4]
            cProfile[0, 2] = crosssection_Values.Izz * 100000000;          //[cm^4]
            cProfile[0, 3] = crosssection_Values.W_y_el * 1000000;         //[cm³]
            cProfile[0, 4] = crosssection_Values.W_z_el * 1000000;         //[cm³]
            cProfile[0, 5] = crosssection_Values.W_y_pl * 1000000;         //[cm³]
            cProfile[0, 6] = crosssection_Values.W_z_pl * 1000000;         //[cm³]

            // Assigning the 1×7 array fills the whole row in a single interop call instead of
            // seven separate cell writes.
            range.Value2 = cProfile;

            //Torsion Value
            Excel.Range range2 = this.get_Range("o_LT_Known_Values", missing);
            double[,] cTorsion = new double[1, 2];

            // The torsion constant is in m⁴ and becomes cm⁴ through 1e8. The warping constant is
            // in m⁶ and becomes cm⁶ through 1e12, so 1e-7 m⁶ shows as 100000 cm⁶.
            cTorsion[0, 0] = crosssection_Values.I_tor * 100000000;        //[cm^4]
            cTorsion[0, 1] = crosssection_Values.I_w * 1000000000000;      //[cm^6]

            // The target range must be one row by two columns to take this array.
            range2.Value2 = cTorsion;

        }

        /// <summary>
        /// Runs the full calculation. It fills inputData from the sheet and controls, derives the
        /// section values, samples the internal forces and deflections at 189 equally spaced
        /// points, and writes the matrix to the output sheet before refreshing the section property
        /// cells.
        /// </summary>
        private void Btn_Execute(object sender, EventArgs e)
        {

            //Get Load Values
            GetLoadValues();

            //Get System Values
            GetSystemValues();


            // Get Parameter for Cross Sectional Behaviour
            switch (SectionTypeCombo.SelectedIndex)
            {
                case 0:
                    GetIH_CS_Values();
                    break;
                case 1:
                    GetRHS_CS_Values();
                    break;
                case 2:
                    GetSHS_CS_Values();
                    break;
                case 3:
                    GetCHS_CS_Values();
                    break;
                default:
                    break;
            }


            // The section values are built from inputData, so they must be created after the three
            // readers above have run.
            crosssection_Values = new CCrossSection_Values(inputData);

            // Statics receives both the input and the section values before any force query, and
            // objCalculate_CSForces relies on that setup.
            Statics calc = new Statics();
            calc.SetSystemProperties(inputData, crosssection_Values);

            // _ _ _ _ Sample Output
            double[,] ergebnisMatrix = new double[189, 8];


            SCrossSectionLoad_Data elementaries;
            elementaries = new SCrossSectionLoad_Data();
            // There are 189 stations with x = L·i/188, so i = 0 gives 0 and i = 188 gives exactly
            // L. For L = 3.5 the step is about 0.0186.
            for (int i = 0; i < 189; i++)
            {
                // The position is computed with the same expression as column 0, so each row's
                // forces belong to its own x.
                elementaries = calc.objCalculate_CSForces(inputData.L_System * i / 188);
                ergebnisMatrix[i, 0] = inputData.L_System * i / 188;
                // Dividing the forces and moments by 1000 reverses the ×1000 that GetLoadValues
                // applied, so they come out in the units the loads were entered in.
                ergebnisMatrix[i, 1] = elementaries.N_Ed / 1000;
                ergebnisMatrix[i, 2] = elementaries.My_Ed / 1000;
                ergebnisMatrix[i, 3] = elementaries.Mz_Ed / 1000;
                ergebnisMatrix[i, 4] = elementaries.Vz_Ed / 1000;
                ergebnisMatrix[i, 5] = elementaries.Vy_Ed / 1000;
                // The deflections are multiplied by 1000, so a solver result of 0.0042 appears as
                // 4.2.
                ergebnisMatrix[i, 6] = elementaries.delta_z * 1000;
                ergebnisMatrix[i, 7] = elementaries.delta_y * 1000;
            }

            // hier erfolgt die Ausgabe der gesammelten Ergebnisse in das Excel-Blatt 
            Excel.Range wsOutTotal = SheetRegistry.OutputSheet.get_Range("outputData", missing);
            // The output range must be exactly 189 rows by 8 columns, or Excel will not place the
            // matrix as intended.
            wsOutTotal.Value2 = ergebnisMatrix;

            //Cross Secion Properties
            Excel.Range cSprop = this.get_Range("o_sectionPropertyRange", missing);
            // This block repeats the property write from UpdateSectionProperties with the same
            // scale factors and the same two target ranges.
            double[,] cPropTable = new double[1, 7];

            //Section Properties:
            // Area, I_y, I_z, W_el,y
            cPropTable[0, 0] = crosssection_Values.Area * 10000;             //[cm²]
            cPropTable[0, 1] = crosssection_Values.Iyy * 100000000;          //[cm^4]
            cPropTable[0, 2] = crosssection_Values.Izz * 100000000;          //[cm^4]
            cPropTable[0, 3] = crosssection_Values.W_y_el * 1000000;         //[cm³]
            cPropTable[0, 4] = crosssection_Values.W_z_el * 1000000;         //[cm³]
            cPropTable[0, 5] = crosssection_Values.W_y_pl * 1000000;         //[cm³]
            cPropTable[0, 6] = crosssection_Values.W_z_pl * 1000000;         //[cm³]

            cSprop.Value2 = cPropTable;


            //Section Propeties 2: Torsion:
            Excel.Range cSprop2 = this.get_Range("o_LT_Known_Values", missing);
            double[,] cPropTable_LT = new double[1, 2];

            cPropTable_LT[0, 0] = crosssection_Values.I_tor * 100000000;        //[cm^4]
            cPropTable_LT[0, 1] = crosssection_Values.I_w * 1000000000000;      //[cm^6]

            cSprop2.Value2 = cPropTable_LT;
        }

        /// <summary>
        /// Used for finishings that have no profile library, so that no stale properties remain
        /// shown.
        /// </summary>
        private void ClearSectionProperties()
        {
            Microsoft.Office.Interop.Excel.Range cell = this.get_Range("o_sectionPropertyRange", missing);
            // A single scalar assigned to a multi-cell range sets every cell in it, here to zero.
            cell.Value2 = 0d;
        }
        #region Handlers


        /// <summary>
        /// Links the strength cell (EmbeddedData entry 2458) to a row of the material sheet by
        /// formula, so the value follows that sheet. GetSystemValues later reads the same cell as
        /// the yield strength.
        /// </summary>
        private void steelGrade(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Range range = this.get_Range(EmbeddedData.ad(2458), missing);
            switch (SteelGradeCombo.SelectedIndex)
            {
                // Index 0 points at row 7 and indices 1 to 4 point at rows 13 to 16, so the rows
                // are not contiguous.
                case 0:
                    range.Value2 = "=MaterialProperty_Steel!$C$7";
                    break;
                case 1:
                    range.Value2 = "=MaterialProperty_Steel!$C$13";
                    break;
                case 2:
                    range.Value2 = "=MaterialProperty_Steel!$C$14";
                    break;
                case 3:
                    range.Value2 = "=MaterialProperty_Steel!$C$15";
                    break;
                case 4:
                    range.Value2 = "=MaterialProperty_Steel!$C$16";
                    break;
                // An index of -1 leaves the existing formula in place, but the index is still
                // stored below.
                default:
                    break;
            }
            // Storing the index lets Tabelle1_Startup reselect this grade the next time the
            // workbook opens.
            SheetRegistry.SelectionStore.Write_SteelGradeIndex(SteelGradeCombo.SelectedIndex);
        }

        /// <summary>
        /// Adapts the input area to the section type. It writes five rows of labels and units,
        /// gives a new finishing list to FinishingCombo, and sets the torsion restraint. I/H
        /// sections use all five rows, rectangular and square tubes use three and circular tubes
        /// two, and unused rows are blanked with empty strings.
        /// </summary>
        private void cs_Type(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Range labelRange = this.get_Range(EmbeddedData.ad(2563), missing);
            Microsoft.Office.Interop.Excel.Range unitRange = this.get_Range(EmbeddedData.ad(2576), missing);
            string[,] labels = new string[5, 1];
            string[,] units = new string[5, 1];

            // There are two I/H finishings, three tube finishings and two circular ones. The
            // circular list repeats the first two tube entries, so finishing index 2 exists only
            // for rectangular and square tubes.
            string[] ihFinishings = new string[] { EmbeddedData.ad(2589), EmbeddedData.ad(2602) };
            string[] tubeFinishings = new string[] { EmbeddedData.ad(2615), EmbeddedData.ad(2666), EmbeddedData.ad(2715) };
            string[] chsFinishings = new string[] { EmbeddedData.ad(2615), EmbeddedData.ad(2666) };

            // An index of -1 matches no branch, so the sheet, finishing list and restraint stay as
            // they were, and -1 is still stored.
            if (SectionTypeCombo.SelectedIndex == 0)
            {
                labels[0, 0] = EmbeddedData.ad(2736);
                labels[1, 0] = EmbeddedData.ad(2743);
                labels[2, 0] = EmbeddedData.ad(2750);
                labels[3, 0] = EmbeddedData.ad(2759);
                labels[4, 0] = EmbeddedData.ad(2768);
                for (int i = 0; i < 5; i++)
                {
                    units[i, 0] = EmbeddedData.ad(2775);
                }
                // Both arrays are five rows by one column, so each range is expected to be a
                // single column of five cells.
                labelRange.Value2 = labels;
                unitRange.Value2 = units;

                // Replacing the DataSource and then forcing index 0 fires the finishing handler
                // whenever the index changes, which reloads the profile list for the new type.
                FinishingCombo.DataSource = ihFinishings;
                FinishingCombo.SelectedIndex = 0;

                // A scalar assigned to the unit range fills all of its cells with the same unit.
                this.get_Range(EmbeddedData.ad(2576), missing).Value2 = EmbeddedData.ad(2775);
                // I/H sections leave the torsion restraint to the user, starting unchecked. Tube and
                // circular sections force it on and lock it.
                TorsionRestraintCheck.Checked = false;
                TorsionRestraintCheck.Enabled = true;
            }
            else if (SectionTypeCombo.SelectedIndex == 1 || SectionTypeCombo.SelectedIndex == 2)
            {
                labels[0, 0] = EmbeddedData.ad(2736);
                labels[1, 0] = EmbeddedData.ad(2743);
                labels[2, 0] = EmbeddedData.ad(2784);
                labels[3, 0] = "";
                labels[4, 0] = "";
                units[0, 0] = EmbeddedData.ad(2775);
                units[1, 0] = EmbeddedData.ad(2775);
                units[2, 0] = EmbeddedData.ad(2775);
                units[3, 0] = "";
                units[4, 0] = "";
                labelRange.Value2 = labels;
                unitRange.Value2 = units;

                FinishingCombo.DataSource = tubeFinishings;
                FinishingCombo.SelectedIndex = 0;

                this.get_Range(EmbeddedData.ad(2791), missing).Value2 = EmbeddedData.ad(2775);
                // Tube sections force the torsion restraint on and disable the box, so the user
                // cannot clear it.
                TorsionRestraintCheck.Checked = true;
                TorsionRestraintCheck.Enabled = false;
            }
            else if (SectionTypeCombo.SelectedIndex == 3)
            {
                labels[0, 0] = EmbeddedData.ad(2804);
                labels[1, 0] = EmbeddedData.ad(2784);
                labels[2, 0] = "";
                labels[3, 0] = "";
                labels[4, 0] = "";
                units[0, 0] = EmbeddedData.ad(2775);
                units[1, 0] = EmbeddedData.ad(2775);
                units[2, 0] = "";
                units[3, 0] = "";
                units[4, 0] = "";
                labelRange.Value2 = labels;
                unitRange.Value2 = units;

                FinishingCombo.DataSource = chsFinishings;
                FinishingCombo.SelectedIndex = 0;

                // The circular branch writes the unit to a different named range than the tube
                // branch does.
                this.get_Range(EmbeddedData.ad(2811), missing).Value2 = EmbeddedData.ad(2775);
                TorsionRestraintCheck.Checked = true;
                TorsionRestraintCheck.Enabled = false;
            }

            // The type is stored after the finishing list has been reset, so the store ends up
            // holding both the new type and finishing 0.
            SheetRegistry.SelectionStore.Write_SectionTypeIndex(SectionTypeCombo.SelectedIndex);
        }

        /// <summary>
        /// Fills ProfileSizeCombo with the profile names from the library sheet that matches the
        /// section type and finishing. Each library has its own fixed row count, and each branch
        /// reads that many rows. Selecting index 0 afterwards fires profileSize, which writes the
        /// first profile's dimensions.
        /// </summary>
        private void finishing(object sender, EventArgs e)
        {
            if (SectionTypeCombo.SelectedIndex == 0 && FinishingCombo.SelectedIndex == 0)
            {
                // Each library range is expected to hold at least as many rows as its branch reads
                // (120 for I/H), or the loop indexing fails.
                Microsoft.Office.Interop.Excel.Range range = SheetRegistry.IhSheet.get_Range(EmbeddedData.ad(2857), Type.Missing);
                Object[,] objValues = new Object[120, 1];
                // get_Value returns a 1-based object array that replaces the preallocated one,
                // which is why the loop reads position i + 1.
                objValues = (Object[,])range.get_Value(Type.Missing);

                string[] profileNames = new string[120];
                for (int i = 0; i < 120; i++)
                {
                    // Convert.ToString turns an empty cell into an empty string, so blank rows
                    // show as empty list entries.
                    profileNames[i] = Convert.ToString(objValues[i + 1, 1]);
                }

                // Assigning a new DataSource replaces the old list entirely, and the following
                // SelectedIndex = 0 picks the first profile.
                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else if (SectionTypeCombo.SelectedIndex == 1 && FinishingCombo.SelectedIndex == 0)
            {
                Tab16_RHS_Hot_Lib tab16_Lib = SheetRegistry.RhsHotSheet;
                Microsoft.Office.Interop.Excel.Range range = tab16_Lib.get_Range(EmbeddedData.ad(2872), Type.Missing);
                Object[,] objValues = new Object[112, 1];
                objValues = (Object[,])range.get_Value(Type.Missing);


                string[] profileNames = new string[112];
                for (int i = 0; i < 112; i++)
                {
                    // The RHS and SHS names are wrapped in EmbeddedData format strings before
                    // display, and their row counts are 112 hot and 164 cold for RHS and 106 hot
                    // and 142 cold for SHS.
                    profileNames[i] = String.Format(EmbeddedData.ad(2887), Convert.ToString(objValues[i + 1, 1]));
                }

                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else if (SectionTypeCombo.SelectedIndex == 1 && FinishingCombo.SelectedIndex == 1)
            {
                Tab17_RHS_Cold_Lib tab17_RHS_Cold_Lib = SheetRegistry.RhsColdSheet;
                Microsoft.Office.Interop.Excel.Range range = tab17_RHS_Cold_Lib.get_Range(EmbeddedData.ad(2902), Type.Missing);
                Object[,] objValues = new Object[164, 1];
                objValues = (Object[,])range.get_Value(Type.Missing);


                string[] profileNames = new string[164];
                for (int i = 0; i < 164; i++)
                {
                    profileNames[i] = String.Format(EmbeddedData.ad(2887), Convert.ToString(objValues[i + 1, 1]));
                }

                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else if (SectionTypeCombo.SelectedIndex == 2 && FinishingCombo.SelectedIndex == 0)
            {
                Tab20_SHS_Hot_Lib tab20_Lib = SheetRegistry.ShsHotSheet;
                Microsoft.Office.Interop.Excel.Range range = tab20_Lib.get_Range(EmbeddedData.ad(2917), Type.Missing);
                Object[,] objValues = new Object[106, 1];
                objValues = (Object[,])range.get_Value(Type.Missing);


                string[] profileNames = new string[106];
                for (int i = 0; i < 106; i++)
                {
                    profileNames[i] = String.Format(EmbeddedData.ad(2932), Convert.ToString(objValues[i + 1, 1]));
                }

                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else if (SectionTypeCombo.SelectedIndex == 2 && FinishingCombo.SelectedIndex == 1)
            {
                Tab21_SHS_Cold_Lib tab21_SHS_Cold_Lib = SheetRegistry.ShsColdSheet;
                Microsoft.Office.Interop.Excel.Range range = tab21_SHS_Cold_Lib.get_Range(EmbeddedData.ad(2947), Type.Missing);
                Object[,] objValues = new Object[142, 1];
                objValues = (Object[,])range.get_Value(Type.Missing);


                string[] profileNames = new string[142];
                for (int i = 0; i < 142; i++)
                {
                    profileNames[i] = String.Format(EmbeddedData.ad(2932), Convert.ToString(objValues[i + 1, 1]));
                }

                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else if (SectionTypeCombo.SelectedIndex == 3 && FinishingCombo.SelectedIndex == 0)
            {
                Tab18_CHS_Hot_Lib tab18_CHS_Hot_Lib = SheetRegistry.ChsHotSheet;
                Microsoft.Office.Interop.Excel.Range range = tab18_CHS_Hot_Lib.get_Range(EmbeddedData.ad(2962), Type.Missing);
                Object[,] objValues = new Object[220, 1];
                objValues = (Object[,])range.get_Value(Type.Missing);


                string[] profileNames = new string[220];
                for (int i = 0; i < 220; i++)
                {
                    // The circular libraries use their own format entry, with 220 hot-finished
                    // rows and 221 cold-formed rows.
                    profileNames[i] = String.Format(EmbeddedData.ad(2977), Convert.ToString(objValues[i + 1, 1]));
                }

                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else if (SectionTypeCombo.SelectedIndex == 3 && FinishingCombo.SelectedIndex == 1)
            {
                Tab19_CHS_Cold_Lib tab19_CHS_Cold_Lib = SheetRegistry.ChsColdSheet;
                Microsoft.Office.Interop.Excel.Range range = tab19_CHS_Cold_Lib.get_Range(EmbeddedData.ad(2992), Type.Missing);
                Object[,] objValues = new Object[221, 1];
                objValues = (Object[,])range.get_Value(Type.Missing);


                string[] profileNames = new string[221];
                for (int i = 0; i < 221; i++)
                {
                    profileNames[i] = String.Format(EmbeddedData.ad(2977), Convert.ToString(objValues[i + 1, 1]));
                }

                ProfileSizeCombo.DataSource = profileNames;
                ProfileSizeCombo.SelectedIndex = 0;
            }
            else
            {
                // This branch is reached when the finishing has no library, such as I/H finishing
                // 1 or tube finishing 2, and it leaves the profile list empty.
                ProfileSizeCombo.DataSource = null;
            }

            // The stored finishing index lets Startup restore it, and that in turn refills the
            // profile list.
            SheetRegistry.SelectionStore.Write_FinishingIndex(FinishingCombo.SelectedIndex);
        }

        /// <summary>
        /// Copies the dimensions of the selected profile from its library sheet into the sheet's
        /// input cells, clears the cells that the other section type uses, and resets B_Ed, then
        /// recomputes or zeros the section properties. The library row is SelectedIndex + 1 because
        /// the value array is 1-based.
        /// </summary>
        private void profileSize(object sender, EventArgs e)
        {
            if (SectionTypeCombo.SelectedIndex == 0 && FinishingCombo.SelectedIndex == 0)
            {
                Microsoft.Office.Interop.Excel.Range range = SheetRegistry.IhSheet.get_Range(EmbeddedData.ad(3007), Type.Missing);
                Object[,] objValues = new Object[120, 5];
                objValues = (Object[,])range.get_Value(Type.Missing);

                int index = ProfileSizeCombo.SelectedIndex;
                double[,] values = new double[5, 1];
                // For I/H sections the five library columns go in order into the five-row
                // IHs_Values range. For example, profile index 6 reads row 7.
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 2]);
                values[2, 0] = Convert.ToDouble(objValues[index + 1, 3]);
                values[3, 0] = Convert.ToDouble(objValues[index + 1, 4]);
                values[4, 0] = Convert.ToDouble(objValues[index + 1, 5]);

                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range("IHs_Values", missing);
                rngTest.Value2 = values;
            }
            else if (SectionTypeCombo.SelectedIndex == 1 && FinishingCombo.SelectedIndex == 0)
            {
                Tab16_RHS_Hot_Lib tab16_Lib = SheetRegistry.RhsHotSheet;
                Microsoft.Office.Interop.Excel.Range range = tab16_Lib.get_Range(EmbeddedData.ad(3035), Type.Missing);
                Object[,] objValues = new Object[112, 3];
                objValues = (Object[,])range.get_Value(Type.Missing);

                int index = ProfileSizeCombo.SelectedIndex;
                double[,] values = new double[3, 1];
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 2]);
                values[2, 0] = Convert.ToDouble(objValues[index + 1, 3]);

                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range(EmbeddedData.ad(3050), missing);
                rngTest.Value2 = values;

                // A rectangular section writes three dimensions and then empties a second range
                // (EmbeddedData entry 3063), so no values are left over from another section type.
                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range(EmbeddedData.ad(3063), missing);
                clearing.Value2 = null;
            }
            else if (SectionTypeCombo.SelectedIndex == 1 && FinishingCombo.SelectedIndex == 1)
            {
                Tab17_RHS_Cold_Lib tab17_Lib = SheetRegistry.RhsColdSheet;
                Microsoft.Office.Interop.Excel.Range range = tab17_Lib.get_Range(EmbeddedData.ad(3078), Type.Missing);
                Object[,] objValues = new Object[164, 3];
                objValues = (Object[,])range.get_Value(Type.Missing);

                int index = ProfileSizeCombo.SelectedIndex;
                double[,] values = new double[3, 1];
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 2]);
                values[2, 0] = Convert.ToDouble(objValues[index + 1, 3]);

                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range(EmbeddedData.ad(3050), missing);
                rngTest.Value2 = values;

                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range(EmbeddedData.ad(3063), missing);
                clearing.Value2 = null;
            }
            else if (SectionTypeCombo.SelectedIndex == 2 && FinishingCombo.SelectedIndex == 0)
            {
                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range(EmbeddedData.ad(3050), missing);

                Tab20_SHS_Hot_Lib tab20_Lib = SheetRegistry.ShsHotSheet;
                Microsoft.Office.Interop.Excel.Range range = tab20_Lib.get_Range(EmbeddedData.ad(3093), Type.Missing);
                Object[,] objValues = new Object[106, 2];
                objValues = (Object[,])range.get_Value(Type.Missing);

                int index = ProfileSizeCombo.SelectedIndex;
                double[,] values = new double[3, 1];
                // A square library row has one size column, so column 1 is written twice, giving
                // both outer dimensions, and column 2 follows as the third value.
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[2, 0] = Convert.ToDouble(objValues[index + 1, 2]);

                rngTest.Value2 = values;

                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range(EmbeddedData.ad(3063), missing);
                clearing.Value2 = null;
            }
            else if (SectionTypeCombo.SelectedIndex == 2 && FinishingCombo.SelectedIndex == 1)
            {
                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range(EmbeddedData.ad(3050), missing);

                Tab21_SHS_Cold_Lib tab21_SHS_Cold_Lib = SheetRegistry.ShsColdSheet;
                Microsoft.Office.Interop.Excel.Range range = tab21_SHS_Cold_Lib.get_Range(EmbeddedData.ad(3108), Type.Missing);
                Object[,] objValues = new Object[142, 2];
                objValues = (Object[,])range.get_Value(Type.Missing);


                int index = ProfileSizeCombo.SelectedIndex;
                double[,] values = new double[3, 1];
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[2, 0] = Convert.ToDouble(objValues[index + 1, 2]);

                rngTest.Value2 = values;


                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range(EmbeddedData.ad(3063), missing);
                clearing.Value2 = null;
            }
            else if (SectionTypeCombo.SelectedIndex == 3 && FinishingCombo.SelectedIndex == 0)
            {
                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range("CHSs_Values", missing);

                Tab18_CHS_Hot_Lib tab18_CHS_Hot_Lib = SheetRegistry.ChsHotSheet;
                Microsoft.Office.Interop.Excel.Range range = tab18_CHS_Hot_Lib.get_Range(EmbeddedData.ad(3134), Type.Missing);
                Object[,] objValues = new Object[220, 2];
                objValues = (Object[,])range.get_Value(Type.Missing);

                int index = ProfileSizeCombo.SelectedIndex;
                // Circular sections use two values, each from its own column, written to the
                // two-row CHSs_Values range. Their cleanup range is different from the one the
                // tubes use.
                double[,] values = new double[2, 1];
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 2]);

                rngTest.Value2 = values;

                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range(EmbeddedData.ad(3149), missing);
                clearing.Value2 = null;
            }
            else if (SectionTypeCombo.SelectedIndex == 3 && FinishingCombo.SelectedIndex == 1)
            {
                Microsoft.Office.Interop.Excel.Range rngTest = this.get_Range("CHSs_Values", missing);

                Tab19_CHS_Cold_Lib tab19_CHS_Cold_Lib = SheetRegistry.ChsColdSheet;
                Microsoft.Office.Interop.Excel.Range range = tab19_CHS_Cold_Lib.get_Range(EmbeddedData.ad(3164), Type.Missing);
                Object[,] objValues = new Object[221, 2];
                objValues = (Object[,])range.get_Value(Type.Missing);

                int index = ProfileSizeCombo.SelectedIndex;
                double[,] values = new double[2, 1];
                values[0, 0] = Convert.ToDouble(objValues[index + 1, 1]);
                values[1, 0] = Convert.ToDouble(objValues[index + 1, 2]);

                rngTest.Value2 = values;

                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range(EmbeddedData.ad(3149), missing);
                clearing.Value2 = null;
            }
            else
            {
                // Without a library profile no row is read, and only the I/H value range is
                // emptied.
                Microsoft.Office.Interop.Excel.Range clearing = this.get_Range("IHs_Values", missing);
                clearing.Value2 = null;
            }

            //Write Index of the profile size combo box
            SheetRegistry.SelectionStore.Write_LibraryIndex(ProfileSizeCombo.SelectedIndex);

            // Every profile change resets z_si (B_Ed) to -0.5 · t_f, the cell that holds the section
            // height, so the load acts on the top face; h = 300 writes B_Ed = -150. Scenarios that
            // need B_Ed = 0 must write it after selecting the cross-section.
            CExcelHelper.WriteDoubleToCell(this, "B_Ed", CExcelHelper.GetCellValueAsDouble(this, "t_f") * -0.5 );

            // Tube finishing index 2 has no library, so the property cells are zeroed and the
            // section is not recomputed from leftover dimensions.
            if (SectionTypeCombo.SelectedIndex == 1 || SectionTypeCombo.SelectedIndex == 2)
            {
                if (FinishingCombo.SelectedIndex == 2)
                {
                    ClearSectionProperties();
                    return;
                }
            }

            // Every other case recomputes the properties from the dimensions just written,
            // together with the current loads and system cells.
            UpdateSectionProperties();
        }

        /// <summary>
        /// Only the index is stored here. GetSystemValues reads NForkCombo itself each time it
        /// runs.
        /// </summary>
        private void N_Fork_Boundary(object sender, EventArgs e)
        {
            SheetRegistry.SelectionStore.Write_NForkIndex(NForkCombo.SelectedIndex);
        }

        /// <summary>
        /// Applies the preset for the selected scenario. Index 0 is the "Switch menu:" heading and
        /// does nothing, and indices 1 to 7 call SetScenario1 to SetScenario7.
        /// </summary>
        private void choose_Application(object sender, EventArgs e)
        {
            switch (ScenarioCombo.SelectedIndex)
            {
                case 1:
                    SetScenario1();
                    break;
                case 2:
                    SetScenario2();
                    break;
                case 3:
                    SetScenario3();
                    break;
                case 4:
                    SetScenario4();
                    break;
                case 5:
                    SetScenario5();
                    break;
                case 6:
                    SetScenario6();
                    break;
                case 7:
                    SetScenario7();
                    break;
                default:
                    break;
            }
            // The scenario index is stored even for 0 or -1, so Startup restores it later.
            // Restoring it runs the preset again and overwrites the inputs.
            SheetRegistry.SelectionStore.Write_ScenarioIndex(ScenarioCombo.SelectedIndex);
        }

        #endregion

        /// <summary>
        /// Reads the load values from the sheet into the input data.
        /// </summary>	
        public void GetLoadValues()
        {
            // GetData for local loading in N, N/mm and kNm
            double normalForce = CExcelHelper.GetCellValueAsDouble(this, "N_Ed") * 1000;
            // The cells map to the variables as in WriteScenarioLoads: "My_Ed" feeds My_right and
            // "Mz_Ed" feeds My_left. A scenario value therefore returns to the same parameter, so
            // Scenario 1's -43 becomes My_right = -43000.
            double My_right = CExcelHelper.GetCellValueAsDouble(this, "My_Ed") * 1000;
            double My_left = CExcelHelper.GetCellValueAsDouble(this, "Mz_Ed") * 1000;
            double qz_Ed = CExcelHelper.GetCellValueAsDouble(this, "Vz_Ed") * 1000;
            double qy_Ed = CExcelHelper.GetCellValueAsDouble(this, "Vy_Ed") * 1000;
            // The e_* cells hold the remaining end moments and point loads in the same crossed
            // layout that WriteScenarioLoads uses, each scaled by 1000.
            double Mz_right = CExcelHelper.GetCellValueAsDouble(this, "e_My") * 1000;
            double Mz_left = CExcelHelper.GetCellValueAsDouble(this, "e_Mz") * 1000;
            double Py_Ed = CExcelHelper.GetCellValueAsDouble(this, "e_Vz") * 1000;
            double Pz_Ed = CExcelHelper.GetCellValueAsDouble(this, "e_Vy") * 1000;
            // Unlike the loads, z_si is entered in mm, so it is divided by 1000 rather than
            // multiplied.
            double zSi = CExcelHelper.GetCellValueAsDouble(this, "B_Ed") / 1000;

            // Set_Loading takes the arguments in its own order (normal force, My left and right,
            // Mz left and right, line loads, point loads, z_si), which is not the order they were
            // read in.
            inputData.Set_Loading(normalForce, My_left, My_right, Mz_left, Mz_right, 
                qz_Ed, qy_Ed, Pz_Ed, Py_Ed, zSi);
        }


        /// <summary>
        /// Returns the manual Mcrit cell scaled by 1000, the same factor used for the moments.
        /// </summary>
        public double  GetManual_Mcrit()
        {
            double Mcrit_Manual = CExcelHelper.GetCellValueAsDouble(this, "Mcrit_Manual") * 1000;
            return Mcrit_Manual;
        }

        /// <summary>
        /// GetSystemValues uses this reader only when the manual method is chosen, and it scales
        /// the value by 1000 as well.
        /// </summary>
        public double GetManual_Mcr_zero()
        {
            double McC_zero_Manual = CExcelHelper.GetCellValueAsDouble(this, "McC_zero_Manual") * 1000;
            return McC_zero_Manual;
        }

        /// <summary>
        /// Reads the system values from the sheet into the input data.
        /// </summary>
        public void GetSystemValues()
        {
            // L_cr is passed on unscaled, so it is taken in the units the scenarios write, for
            // example 3.5.
            double length = CExcelHelper.GetCellValueAsDouble(this, "L_cr");
            // The fork boundary is taken as a list position (0 to 4), not as the text of the
            // entry.
            int N_Fork_Boundary = NForkCombo.SelectedIndex;
            // The strength cell holds the formula that steelGrade wrote, and its value is
            // multiplied by 1e6 before it reaches the input data.
            double yield_Strength = CExcelHelper.GetCellValueAsDouble(this, EmbeddedData.ad(2458)) * 1000000; 
            // The value passed as E_modulus is read from the "G_mod" cell and multiplied by 1e6.
            double E_modulus = CExcelHelper.GetCellValueAsDouble(this, "G_mod") * 1000000;
            // The two partial factors are read unscaled from the cells named "fy" and "T_ref", in
            // that order.
            double gamma_M0 = CExcelHelper.GetCellValueAsDouble(this, "fy");
            double gamma_M1 = CExcelHelper.GetCellValueAsDouble(this, "T_ref");
            string path_LT_file = Convert.ToString(CExcelHelper.GetCellValue(this, "NameAndPath_Inputfile"));
            // The restraints come straight from the check boxes. For tube sections cs_Type has
            // already forced the torsion restraint on.
            bool torsion_Restrained = TorsionRestraintCheck.Checked; //Checker if Checkbox is Checked yes/no
            bool weakBending_Restrained = WeakBendingRestraintCheck.Checked;
            bool strongBending_Restrained = StrongBendingRestraintCheck.Checked;

            // ... Set Mcrit
            if (ManualMcritRadio.Checked == true)    
            {
                // Only the manual method supplies a value here, the Mcr zero cell. The
                // Mcrit_Manual cell is not read in this method.
                inputData.SetMcritMethod(EMcrit_Method.Manual);
                inputData.SetMcrit_zero(GetManual_Mcr_zero());
            }
            else
            {
                // If neither radio button is checked, the Mcrit method keeps whatever an earlier
                // call set in inputData.
                if (AutoMcritRadio.Checked == true)
                {
                    inputData.SetMcritMethod(EMcrit_Method.LTBeam);
                }
            }
            
            // The system properties go in after the Mcrit method, and the LTBeam input path is set
            // last.
            inputData.SetSystem_properties(yield_Strength, E_modulus, length, N_Fork_Boundary, torsion_Restrained, weakBending_Restrained,
                    strongBending_Restrained, gamma_M0, gamma_M1);
            inputData.SetPathofLTBeam(path_LT_file);

        }

        /// <summary>
        /// Reads the I/H cross-section dimensions from the sheet into the input data.
        /// </summary>
        public void GetIH_CS_Values()
        {
            // Casts the finishing index straight to the I/H finishing enum, so the list order set
            // in cs_Type must match the enum order. The dimensions from t_f, t_w, r, r2 and h are
            // converted from millimetres to metres, so 10.7 mm becomes 0.0107.
            inputData.Set_IH_properties((EIH_finishing)FinishingCombo.SelectedIndex,
                CExcelHelper.GetCellValueAsDouble(this, "t_f") / 1000,                         //[m]
                CExcelHelper.GetCellValueAsDouble(this, "t_w") / 1000,                         //[m]
                CExcelHelper.GetCellValueAsDouble(this, "r") / 1000,                           //[m]
                CExcelHelper.GetCellValueAsDouble(this, "r2") / 1000,                          //[m]
                CExcelHelper.GetCellValueAsDouble(this, "h") / 1000                          //[m]
                );
        }

        /// <summary>
        /// Reads the RHS cross-section dimensions from the sheet into the input data.
        /// </summary>
        public void GetRHS_CS_Values()
        {
            // Rectangular tubes pass three cell values, each divided by 1000, together with the
            // finishing cast to the RHS enum.
            inputData.Set_RHS_Properties((ERHS_finishing)FinishingCombo.SelectedIndex,
                CExcelHelper.GetCellValueAsDouble(this, "t_f") / 1000, //[m]
                CExcelHelper.GetCellValueAsDouble(this, "t_w") / 1000, //[m]
                CExcelHelper.GetCellValueAsDouble(this, "r") / 1000   //[m]
                );
        }
        /// <summary>
        /// Square tubes reuse the RHS setter and the same three cells, because profileSize has
        /// written the side length into both dimension slots.
        /// </summary>
        public void GetSHS_CS_Values()
        {
            inputData.Set_RHS_Properties((ERHS_finishing) FinishingCombo.SelectedIndex,
                CExcelHelper.GetCellValueAsDouble(this, "t_f") / 1000, //[m]
                CExcelHelper.GetCellValueAsDouble(this, "t_w") / 1000, //[m]
                CExcelHelper.GetCellValueAsDouble(this, "r") / 1000); //[m]
        }
        public void GetCHS_CS_Values()
        {
            // Circular tubes pass only the t_f and t_w cells, divided by 1000, with the finishing
            // cast to the CHS enum.
            inputData.Set_CHS_properties((ECHS_finishing)FinishingCombo.SelectedIndex,
                        CExcelHelper.GetCellValueAsDouble(this, "t_f") / 1000, //[m]
                        CExcelHelper.GetCellValueAsDouble(this, "t_w") / 1000); //[m]
        }

        /// <summary>
        /// Keeps the two Mcrit radio buttons mutually exclusive. It saves the sender's state,
        /// clears both buttons and restores the sender, and the clearing flag makes the
        /// CheckedChanged events caused by those changes return at once. For example, checking Auto
        /// unchecks Manual, whose nested event is ignored, and Auto ends up checked.
        /// </summary>
        private void SelectedIndexUpdate(object sender, EventArgs e)
        {
            if (clearing) 
            { 
                clearing = false;
                var checkbox = (System.Windows.Forms.RadioButton)sender;
                bool state = checkbox.Checked;
                // Setting Checked on a button fires this handler again for that button, and that
                // call returns because clearing is false.
                ManualMcritRadio.Checked = AutoMcritRadio.Checked = false;
                checkbox.Checked = state;
                clearing = true;
            }
        }

        #region Scenarios

        /// <summary>
        /// The order matters. The type resets the finishing list, and the finishing reloads the
        /// profile list, so setting the profile index before them would select a profile from the
        /// wrong list. Each assignment fires its handler, which writes to the sheet and the
        /// selection store.
        /// </summary>
        private void SelectCrossSection(int sectionType, int finishingIndex, int profileIndex, int nForkIndex, int steelGradeIndex)
        {
            SectionTypeCombo.SelectedIndex = sectionType;
            FinishingCombo.SelectedIndex = finishingIndex;
            ProfileSizeCombo.SelectedIndex = profileIndex;
            // The profile selection has already reset B_Ed at this point, which is why some
            // scenarios write B_Ed only after calling this method.
            NForkCombo.SelectedIndex = nForkIndex;
            SteelGradeCombo.SelectedIndex = steelGradeIndex;
        }

        /// <summary>
        /// The values are written in sheet units, and GetLoadValues applies the ×1000 scaling when
        /// it reads them back. The parameters are placed in the crossed cell layout that
        /// GetLoadValues reads, so each value returns to the same parameter.
        /// </summary>
        private void WriteScenarioLoads(double normalForce, double qz_Ed, double My_left, double My_right,
            double Pz_Ed, double qy_Ed, double Mz_left, double Mz_right,
            double Py_Ed)
        {
            CExcelHelper.WriteDoubleToCell(this, "N_Ed", normalForce);
            CExcelHelper.WriteDoubleToCell(this, "Vz_Ed", qz_Ed);
            CExcelHelper.WriteDoubleToCell(this, "Mz_Ed", My_left);
            CExcelHelper.WriteDoubleToCell(this, "My_Ed", My_right);
            CExcelHelper.WriteDoubleToCell(this, "e_Vy", Pz_Ed);
            CExcelHelper.WriteDoubleToCell(this, "Vy_Ed", qy_Ed);
            CExcelHelper.WriteDoubleToCell(this, "e_Mz", Mz_left);
            CExcelHelper.WriteDoubleToCell(this, "e_My", Mz_right);
            CExcelHelper.WriteDoubleToCell(this, "e_Vz", Py_Ed);
        }

        /// <summary>
        /// Positive infinity is written as is, so a scenario can mark the lateral-torsional
        /// buckling values as not governing.
        /// </summary>
        private void WriteScenarioMcrit(double mcrit, double mcrZero)
        {
            CExcelHelper.WriteDoubleToCell(this, "Mcrit_Manual", mcrit);
            CExcelHelper.WriteDoubleToCell(this, "McC_zero_Manual", mcrZero);
        }

        /// <summary>
        /// Loads an I/H profile (index 6) with steel grade 0, L_cr of 3.5 m, torsion and weak-axis
        /// bending restrained, N = -210 and My_right = -43. B_Ed keeps the value profileSize wrote
        /// from t_f.
        /// </summary>
        private void SetScenario1()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 3.5);
            SelectCrossSection(0, 0, 6, 0, 0);
            TorsionRestraintCheck.Checked = true;
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = true;
            WriteScenarioLoads(-210, 0, 0, -43, 0, 0, 0, 0, 0);
            WriteScenarioMcrit(double.PositiveInfinity, double.PositiveInfinity);
        }

        /// <summary>
        /// Profile 15 with no restraints. B_Ed is set to 0 after the selection, because the
        /// selection had just reset it, and the manual Mcrit values are 2315.7 and 1014.6.
        /// </summary>
        private void SetScenario2()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 3.5);
            SelectCrossSection(0, 0, 15, 0, 0);
            TorsionRestraintCheck.Checked = false;
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = false;
            CExcelHelper.WriteDoubleToCell(this, "B_Ed", 0);
            WriteScenarioLoads(-800, 30, 0, -350, 0, 0, 0, 0, 0);
            WriteScenarioMcrit(2315.7, 1014.6);
        }

        /// <summary>
        /// Loads a hot-finished RHS (index 66). The torsion box is not set here because cs_Type has
        /// already forced it on and disabled it.
        /// </summary>
        private void SetScenario3()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 4);
            SelectCrossSection(1, 0, 66, 0, 0);
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = false;
            CExcelHelper.WriteDoubleToCell(this, "B_Ed", 0);
            WriteScenarioLoads(-800, 7.5, 15, 15, 0, 0, 0, 0, 0);
            WriteScenarioMcrit(double.PositiveInfinity, double.PositiveInfinity);
        }

        /// <summary>
        /// Uses the same RHS section as Scenario 3 but applies end moments of -10 and a line load
        /// of 20, with Mz_right = 20 written to the e_My cell.
        /// </summary>
        private void SetScenario4()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 4);
            SelectCrossSection(1, 0, 66, 0, 0);
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = false;
            CExcelHelper.WriteDoubleToCell(this, "B_Ed", 0);
            WriteScenarioLoads(-300, 20, -10, -10, 0, 0, 0, 20, 0);
            WriteScenarioMcrit(double.PositiveInfinity, double.PositiveInfinity);
        }

        /// <summary>
        /// Uses I/H profile 15 again with L_cr of 3.75, a line load of 170, end moments of -100 and
        /// Mz_right = 25, and manual Mcrit values of 1074.5 and 900.2.
        /// </summary>
        private void SetScenario5()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 3.75);
            SelectCrossSection(0, 0, 15, 0, 0);
            TorsionRestraintCheck.Checked = false;
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = false;
            CExcelHelper.WriteDoubleToCell(this, "B_Ed", 0);
            WriteScenarioLoads(-500, 170, -100, -100, 0, 0, 0, 25, 0);
            WriteScenarioMcrit(1074.5, 900.2);
        }

        /// <summary>
        /// Selects profile 105 with steel grade index 2, so the strength formula points at row C14.
        /// B_Ed is not zeroed, so it keeps the value derived from the profile.
        /// </summary>
        private void SetScenario6()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 3.5);
            SelectCrossSection(0, 0, 105, 0, 2);
            TorsionRestraintCheck.Checked = false;
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = false;
            WriteScenarioLoads(-946.8, 0, -87, 0, 0, 0, -43, 0, 0);
            WriteScenarioMcrit(2243.4, 1211.4);
        }

        /// <summary>
        /// Selects RHS profile 73 with grade index 1. The r cell is written after the selection
        /// handlers have run, so no later step in this method overwrites it.
        /// </summary>
        private void SetScenario7()
        {
            CExcelHelper.WriteDoubleToCell(this, "L_cr", 4);
            SelectCrossSection(1, 0, 73, 0, 1);
            CExcelHelper.WriteDoubleToCell(this, "r", 6);
            StrongBendingRestraintCheck.Checked = false;
            WeakBendingRestraintCheck.Checked = false;
            WriteScenarioLoads(-376.5, 0, -32, 0, 0, 0, -21, 0, 0);
            WriteScenarioMcrit(double.PositiveInfinity, double.PositiveInfinity);
        }

        #endregion
        #endregion

    }

}
