namespace SemiComp_
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using SemiCompLib.DataClasses;
    using SemiCompLib.PreProcessing;
    using SemiCompLib.Processing;
    using Shared;

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(3)]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed class Tabelle2 : Microsoft.Office.Tools.Excel.Worksheet
    {
        #region VSTO Designer generated code

        [System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Tabelle2() :
                base(EmbeddedData.GetString(4591), EmbeddedData.GetString(4591))
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            SheetRegistry.MemberCheckSheet = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        #region Cache initialization

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData()
        {
            if ((this.DataHost != null))
            {
                if ((this.DataHost.IsCacheInitialized == false))
                {
                    this.DataHost.FillCachedData(this);
                }
            }
        }

        #endregion

        #region Caching methods

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData()
        {
        }

        #endregion
        #region Cache start and stop methods

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string key)
        {
            this.DataHost.StartCaching(this, key);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string key)
        {
            this.DataHost.StopCaching(this, key);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string key)
        {
            return this.DataHost.IsCached(this, key);
        }

        #endregion

        #region Data source initialization

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.ResultRange.BeginInit();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization()
        {
            this.ResultRange.EndInit();
            this.EndInit();
        }

        #endregion
        #region Control declarations

        internal Microsoft.Office.Tools.Excel.NamedRange ResultRange;

        internal Microsoft.Office.Tools.Excel.Controls.Button CheckButton;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox InteractionMethodBox;

        internal Microsoft.Office.Tools.Excel.Controls.ComboBox CrossSectionResBox;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        private object missing = global::System.Type.Missing;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeControls()
        {
            this.ResultRange = new Microsoft.Office.Tools.Excel.NamedRange(this.ItemProvider, this.HostContext, EmbeddedData.GetString(3419), this, "NamedRange_Control_b7f566b4c0e24d29921008bb24f3f5c7");
            this.CheckButton = new Microsoft.Office.Tools.Excel.Controls.Button(this.ItemProvider, this.HostContext, EmbeddedData.GetString(3497), EmbeddedData.GetString(3497), this, "Button_Check_of_Member");
            this.InteractionMethodBox = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.GetString(3605), EmbeddedData.GetString(3605), this, "InputMethod_Box");
            this.CrossSectionResBox = new Microsoft.Office.Tools.Excel.Controls.ComboBox(this.ItemProvider, this.HostContext, EmbeddedData.GetString(3703), EmbeddedData.GetString(3703), this, "CS_Res_Method_Box");
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponents()
        {
            ((global::System.ComponentModel.ISupportInitialize)(this.ResultRange)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.CheckButton.BackColor = System.Drawing.SystemColors.Control;
            this.CheckButton.Font = new System.Drawing.Font(EmbeddedData.GetString(3819), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckButton.Name = "Button_Check_of_Member";
            this.CheckButton.Text = EmbeddedData.GetString(3860);
            this.CheckButton.UseVisualStyleBackColor = false;
            this.InteractionMethodBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InteractionMethodBox.Name = "InputMethod_Box";
            this.CrossSectionResBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CrossSectionResBox.Name = "CS_Res_Method_Box";
            ((global::System.ComponentModel.ISupportInitialize)(this.ResultRange)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.CheckButton.BindingContext = this.BindingContext;
            this.InteractionMethodBox.BindingContext = this.BindingContext;
            this.CrossSectionResBox.BindingContext = this.BindingContext;
        }

        #endregion

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string key)
        {
            return this.DataHost.NeedsFill(this, key);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            ((global::Microsoft.VisualStudio.Tools.Office.RemoteComponent)(this.ResultRange)).Dispose();
            base.OnShutdown();
        }

        #region Startup and Shutdown

        private void Tabelle2_Startup(object sender, System.EventArgs e)
        {
            #region Init of ComboBoxes

            string[] CSResChoices = new string[] {"Automatic", "Manual"};
            string[] InputMethods = new string[] {"Linear", "Constant"};
            this.CrossSectionResBox.DataSource = CSResChoices;
            this.InteractionMethodBox.DataSource = InputMethods;
            this.InteractionMethodBox.SelectedIndex = 0;
            this.CrossSectionResBox.SelectedIndex = 0;

            #endregion
        }

        private void Tabelle2_Shutdown(object sender, System.EventArgs e)
        {
        }

        #endregion
        #region Event handlers

        private void InternalStartup()
        {
            this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
            this.Startup += new System.EventHandler(this.Tabelle2_Startup);
            this.Shutdown += new System.EventHandler(this.Tabelle2_Shutdown);
        }

        #endregion
        public void Execute_Member_Check()
        {
            #region Loading Tab-values

            SheetRegistry.PrimarySheet.GetLoadValues();
            SheetRegistry.PrimarySheet.GetSystemValues();
            int choice  = SheetRegistry.PrimarySheet.SectionTypeCombo.SelectedIndex;
            switch(choice)
            {
                case 0:
                    SheetRegistry.PrimarySheet.GetIH_CS_Values();
                    break;
                case 1:
                    SheetRegistry.PrimarySheet.GetRHS_CS_Values();
                    break;
                case 2:
                    SheetRegistry.PrimarySheet.GetSHS_CS_Values();
                    break;
                case 3:
                    SheetRegistry.PrimarySheet.GetCHS_CS_Values();
                    break;
            }

            #endregion

            #region GetMethod_Selection

            SInput_Data sInputData_local = SheetRegistry.PrimarySheet.InputData;

            if (this.InteractionMethodBox.SelectedIndex == 0)
                sInputData_local.SetInteractionMethod(EInteraction_Method.AnnexA_Method1);
            else if (this.InteractionMethodBox.SelectedIndex == 1)
                sInputData_local.SetInteractionMethod(EInteraction_Method.AnnexB_Method2);

            if (this.CrossSectionResBox.SelectedIndex == 0)
                sInputData_local.SetCS_Res_Method(ECrossSection_Res_Method.Eurocode);
            else if (this.CrossSectionResBox.SelectedIndex == 1)
                sInputData_local.SetCS_Res_Method(ECrossSection_Res_Method.Semicomp);

            #endregion

            #region Finding Values for Cross Section Class and Utilisation

            CCrossSection_Values my_CS_Calc = new CCrossSection_Values(sInputData_local);

            Statics stclass = new Statics();
            stclass.SetSystemProperties(sInputData_local, my_CS_Calc);

            double M_crit_local = 0;
            if (sInputData_local.Torsion_restrained || sInputData_local.CS_Type != ECrossSection_Type.IH) // if HCS or torsion-restrained: set infinite critical moment
                M_crit_local = double.PositiveInfinity;
            else if (SheetRegistry.PrimarySheet.AutoMcritRadio.Checked) // AUTO-mode
                M_crit_local = Get_LTBeamMcr.GetLTB_Mcrit(sInputData_local, my_CS_Calc);
            else if (SheetRegistry.PrimarySheet.ManualMcritRadio.Checked) // MANUAL-mode
                M_crit_local = SheetRegistry.PrimarySheet.GetManual_Mcrit();



            List<SCrossSectionLoad_Data> Loading_per_x = new List<SCrossSectionLoad_Data>();
            SCrossSectionLoad_Data auxCS_local = new SCrossSectionLoad_Data();
            SCrossSectionClasses_Data auxCSData = new SCrossSectionClasses_Data();
            CClassify Classification_local = new CClassify();

            int N = 61;

            for (int i = 0; i < N; i++)
            {
                auxCS_local = stclass.objCalculate_CSForces(sInputData_local.L_System * i / (N - 1));
                Classification_local.Set_Loading(auxCS_local);
                Classification_local.CalculateCS_epsilon(sInputData_local.f_yield);
                auxCSData = Classification_local.ExecuteClassification(sInputData_local, my_CS_Calc);

                CSCheck CS_Check_local = new CSCheck();
                double Utilisation_local = CS_Check_local.ExecuteAutomated_CSCheck_ReturnUFactor(sInputData_local, my_CS_Calc, auxCS_local, auxCSData);
                auxCS_local.Set_Utilisation_Factor(Utilisation_local);
                auxCS_local.Set_Utilisation(CS_Check_local.ExecuteAutomated_CSCheck_ReturnUtil(sInputData_local, my_CS_Calc, auxCS_local, auxCSData));
                auxCS_local.Set_Coordinate(sInputData_local.L_System * i / (N - 1));
                auxCS_local.SetCS_Class(auxCSData);
                auxCS_local.SetMomenta(CS_Check_local.My_Rk, CS_Check_local.Mz_Rk, M_crit_local);

                Loading_per_x.Add(auxCS_local);
            }

            SCrossSectionLoad_Data maxUtilisation = Loading_per_x[0];
            foreach (SCrossSectionLoad_Data loadData in Loading_per_x) // finding critical CS in terms of U-Factor
            {
                if (loadData.Utilisation_Factor > maxUtilisation.Utilisation_Factor)
                {
                    maxUtilisation = loadData;
                }
            }

            this.WriteUtilisation_to_Cells(Loading_per_x); // writes Util to Excel

            #endregion

            #region Actual Member-Check with "critical CS"

            
            SCrossSectionClasses_Data CS_Class_Data = maxUtilisation.CS_Class_Data;
            int overall_Class = Math.Max(CS_Class_Data.Class_flange, maxUtilisation.CS_Class_Data.Class_web);

            MemberCheck MC_check = new MemberCheck();
            MC_check.SetProperties(sInputData_local, my_CS_Calc, stclass, overall_Class, maxUtilisation.My_Rk, maxUtilisation.Mz_Rk, maxUtilisation.M_crit);
            MC_check.Check_BendingAndCompression();

            double U_Eq_08_HS_local = MC_check.CheckLateralBuckling_strongAxis();
            double U_Eq_08_NS_local = MC_check.CheckLateralBuckling_weakAxis();

            double U_Eq_08_LT_mod_local;
            if (sInputData_local.CS_Type != ECrossSection_Type.IH || sInputData_local.Torsion_restrained) // not really for HCS...
                U_Eq_08_LT_mod_local = 0;
            else
                U_Eq_08_LT_mod_local = MC_check.Check_LateralTBuckling_modified();

            double U_Eq_01 = MC_check.U_Eq_01;
            double U_Eq_02 = MC_check.U_Eq_02;

            SSystem_Data mcData = MC_check.GetSystemData;

            #endregion
           
            #region Writing to Cells

           #region CS Class and Values

            CExcelHelper.WriteDoubleToCell(this, "B23", maxUtilisation.CS_Class_Data.Epsilon);
            
            #region Class Web
            CExcelHelper.WriteDoubleToCell(this, "B27", maxUtilisation.CS_Class_Data.ct_w);
            CExcelHelper.WriteDoubleToCell(this, "B28", maxUtilisation.CS_Class_Data.alpha_w);
            CExcelHelper.WriteDoubleToCell(this, "B35", maxUtilisation.CS_Class_Data.psi_web);

            CExcelHelper.WriteDoubleToCell(this, "B39", maxUtilisation.CS_Class_Data.Ctw_max_Cl1);
            CExcelHelper.WriteDoubleToCell(this, "B40", maxUtilisation.CS_Class_Data.Ctw_max_Cl2);

            CExcelHelper.WriteDoubleToCell(this, "B41", maxUtilisation.CS_Class_Data.Ctw_max_Cl3);
            #endregion

            #region Class Flange
            CExcelHelper.WriteDoubleToCell(this, "B29", maxUtilisation.CS_Class_Data.ct_f);
            CExcelHelper.WriteDoubleToCell(this, "B30", maxUtilisation.CS_Class_Data.alpha_f);
            CExcelHelper.WriteDoubleToCell(this, "B36", maxUtilisation.CS_Class_Data.psi_flange);

            CExcelHelper.WriteDoubleToCell(this, EmbeddedData.GetString(4144), maxUtilisation.CS_Class_Data.Ctf_max_Cl1);
            CExcelHelper.WriteDoubleToCell(this, EmbeddedData.GetString(4151), maxUtilisation.CS_Class_Data.Ctf_max_Cl2);
            CExcelHelper.WriteDoubleToCell(this, EmbeddedData.GetString(4158), maxUtilisation.CS_Class_Data.Ctf_max_Cl3);
            #endregion

            CExcelHelper.WriteDoubleToCell(this, "B42", overall_Class);
           #endregion

           #region Cross Section Values

            CExcelHelper.WriteDoubleToCell(this, "B49", my_CS_Calc.W_y_pl * sInputData_local.f_yield / 1000 / sInputData_local.gamma_M1);
            CExcelHelper.WriteDoubleToCell(this, "B50", my_CS_Calc.W_z_pl * sInputData_local.f_yield / 1000 / sInputData_local.gamma_M1);
            CExcelHelper.WriteDoubleToCell(this, "B51", my_CS_Calc.W_y_el * sInputData_local.f_yield / 1000 / sInputData_local.gamma_M1);
            CExcelHelper.WriteDoubleToCell(this, "B52", my_CS_Calc.W_z_el * sInputData_local.f_yield / 1000 / sInputData_local.gamma_M1);

            CExcelHelper.WriteDoubleToCell(this, "B55", mcData.N_Rk / 1000 / sInputData_local.gamma_M1);
            CExcelHelper.WriteDoubleToCell(this, "B56", mcData.MyRk / 1000 / sInputData_local.gamma_M1);
            CExcelHelper.WriteDoubleToCell(this, "B57", mcData.MzRk / 1000 / sInputData_local.gamma_M1);

            CExcelHelper.WriteDoubleToCell(this, "B58", mcData.N_Ed / 1000);
            CExcelHelper.WriteDoubleToCell(this, "B59", mcData.My_Ed / 1000);
            CExcelHelper.WriteDoubleToCell(this, "B60", mcData.Mz_Ed / 1000);

            CExcelHelper.WriteDoubleToCell(this, "B65", mcData.Lcr_y);
            CExcelHelper.WriteDoubleToCell(this, "B66", mcData.Ncr_y / 1000);
            CExcelHelper.WriteDoubleToCell(this, "B67", mcData.Alpha_y);
            CExcelHelper.WriteDoubleToCell(this, "B68", mcData.Lambda_y);

            CExcelHelper.WriteDoubleToCell(this, "B61", mcData.Chi_y);

            CExcelHelper.WriteDoubleToCell(this, "B69", mcData.Lcr_z);
            CExcelHelper.WriteDoubleToCell(this, "B70", mcData.Ncr_z / 1000);
            CExcelHelper.WriteDoubleToCell(this, "B71", mcData.Alpha_z);
            CExcelHelper.WriteDoubleToCell(this, "B72", mcData.Lambda_z);

            CExcelHelper.WriteDoubleToCell(this, "B62", mcData.Chi_z);

            CExcelHelper.WriteDoubleToCell(this, "B73", mcData.M_crit / 1000);
            CExcelHelper.WriteDoubleToCell(this, "B74", mcData.Alpha_LT);
            CExcelHelper.WriteDoubleToCell(this, "B75", mcData.Lambda_LT);

            if (sInputData_local.CS_Type == ECrossSection_Type.IH)
            {
                CExcelHelper.WriteDoubleToCell(this, "B76", mcData.Chi_LT_mod);
                CExcelHelper.WriteDoubleToCell(this, "B77", mcData.f_mod);
            }
            else
            {
                CExcelHelper.WriteDoubleToCell(this, "B76", mcData.Chi_LT);
                CExcelHelper.WriteDoubleToCell(this, "B77", 0);
            }
           #endregion

           #region Utilisation-Factors

            CExcelHelper.WriteDoubleToCell(this, "B80", U_Eq_08_HS_local);
            CExcelHelper.WriteDoubleToCell(this, "B81", U_Eq_08_NS_local);
            CExcelHelper.WriteDoubleToCell(this, "B82", U_Eq_08_LT_mod_local);
            CExcelHelper.WriteDoubleToCell(this, "B83", U_Eq_01);
            CExcelHelper.WriteDoubleToCell(this, "B84", U_Eq_02);

            CExcelHelper.WriteDoubleToCell(this, "B85", Loading_per_x[0].Utilisation_Factor);
            CExcelHelper.WriteDoubleToCell(this, "B86", Loading_per_x[N - 1].Utilisation_Factor);

            CExcelHelper.WriteDoubleToCell(this, "B87", Loading_per_x[0].Utilisation);
            CExcelHelper.WriteDoubleToCell(this, "B88", Loading_per_x[N-1].Utilisation);
           #endregion

            #region Writing Interaction-Factors

            CExcelHelper.WriteDoubleToCell(this, "B89", MC_check.GetInteraction_Factors.k_yy);
            CExcelHelper.WriteDoubleToCell(this, "B90", MC_check.GetInteraction_Factors.k_yz);
            CExcelHelper.WriteDoubleToCell(this, "B91", MC_check.GetInteraction_Factors.k_zy);
            CExcelHelper.WriteDoubleToCell(this, "B92", MC_check.GetInteraction_Factors.k_zz);

            double max_kc_local = Calculations.Get_max_kc(sInputData_local, my_CS_Calc, mcData);
            CExcelHelper.WriteDoubleToCell(this, "B93", max_kc_local);
            #endregion

            Write_Factors_to_Cells(MC_check);     

            #endregion
        }

        private void Write_Factors_to_Cells(MemberCheck member_Check)
        {
            CExcelHelper.WriteDoubleToCell(this, "B96", member_Check.Method1_Aux.Mue_y);
            CExcelHelper.WriteDoubleToCell(this, "B97", member_Check.Method1_Aux.Mue_z);
            CExcelHelper.WriteDoubleToCell(this, "B98", member_Check.Method1_Aux.w_y);
            CExcelHelper.WriteDoubleToCell(this, "B99", member_Check.Method1_Aux.w_z);

            CExcelHelper.WriteDoubleToCell(this, "B100", member_Check.Method1_Aux.n_pl);
            CExcelHelper.WriteDoubleToCell(this, "B101", member_Check.Method1_Aux.a_LT);
            CExcelHelper.WriteDoubleToCell(this, "B102", member_Check.Method1_Aux.b_LT);
            CExcelHelper.WriteDoubleToCell(this, "B103", member_Check.Method1_Aux.c_LT);
            CExcelHelper.WriteDoubleToCell(this, "B104", member_Check.Method1_Aux.d_LT);
            CExcelHelper.WriteDoubleToCell(this, "B105", member_Check.Method1_Aux.e_LT);

            CExcelHelper.WriteDoubleToCell(this, "B106", member_Check.Method1_Aux.Mcr_0/1000);
            CExcelHelper.WriteDoubleToCell(this, "B107", member_Check.Method1_Aux.Cyy);
            CExcelHelper.WriteDoubleToCell(this, "B108", member_Check.Method1_Aux.Cyz);
           
            CExcelHelper.WriteDoubleToCell(this, "B109", member_Check.Method1_Aux.lambda_max);
            CExcelHelper.WriteDoubleToCell(this, "B110", member_Check.Method1_Aux.lambda_zero);
            CExcelHelper.WriteDoubleToCell(this, "B111", member_Check.Method1_Aux.lambda_limes);
            CExcelHelper.WriteDoubleToCell(this, "B112", member_Check.Method1_Aux.lambda_LT);            
            CExcelHelper.WriteDoubleToCell(this, "B113", member_Check.Method1_Aux.eps_y);
           
            CExcelHelper.WriteDoubleToCell(this, "B114", member_Check.Method1_Aux.Cmy0);
            CExcelHelper.WriteDoubleToCell(this, "B115", member_Check.Method1_Aux.Cmz0);
            CExcelHelper.WriteDoubleToCell(this, "B116", member_Check.Method1_Aux.Cmy);
            CExcelHelper.WriteDoubleToCell(this, "B117", member_Check.Method1_Aux.Cmz);
            CExcelHelper.WriteDoubleToCell(this, "B118", member_Check.Method1_Aux.CmLT);
            CExcelHelper.WriteDoubleToCell(this, "B119", member_Check.Method1_Aux.C_1);
            CExcelHelper.WriteDoubleToCell(this, "B120", member_Check.Method1_Aux.Czy);
            CExcelHelper.WriteDoubleToCell(this, "B121", member_Check.Method1_Aux.Czz);

            CExcelHelper.WriteDoubleToCell(this, "B122", member_Check.Method2_Aux.Cmy);
            CExcelHelper.WriteDoubleToCell(this, "B123", member_Check.Method2_Aux.Cmz);
            CExcelHelper.WriteDoubleToCell(this, "B124", member_Check.Method2_Aux.CmLT);
        }

        private void WriteUtilisation_to_Cells(List<SCrossSectionLoad_Data> Loading_per_x)
        {
            int SizeOfLoads = Loading_per_x.Count;            
            Tabelle12 CalcPro_sheet = SheetRegistry.UtilisationSheet;
            Microsoft.Office.Interop.Excel.Range Range_Util_Result = CalcPro_sheet.get_Range("B133:H193", Type.Missing);

            double[,] ValuesToWrite = new double[SizeOfLoads,7];
            for (int i = 0; i < SizeOfLoads; i++)
            {
                ValuesToWrite[i, 0] = i + 1;
                ValuesToWrite[i, 1] = Loading_per_x[i].X_Coor;
                ValuesToWrite[i, 2] = Loading_per_x[i].N_Ed/1000;
                ValuesToWrite[i, 3] = Loading_per_x[i].My_Ed/1000;
                ValuesToWrite[i, 4] = Loading_per_x[i].Mz_Ed/1000;
                ValuesToWrite[i, 5] = Loading_per_x[i].Utilisation_Factor;
                ValuesToWrite[i, 6] = Math.Max(Loading_per_x[i].CS_Class_Data.Class_flange, Loading_per_x[i].CS_Class_Data.Class_web);
            }
            Range_Util_Result.Value2 = ValuesToWrite;
        }
        #endregion
        #region Event handlers
        private void CheckButton_Click(object sender, System.EventArgs e)
        {
            this.Execute_Member_Check();
        }

        #endregion
    }
}
