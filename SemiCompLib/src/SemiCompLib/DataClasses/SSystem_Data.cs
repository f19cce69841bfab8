namespace SemiCompLib.DataClasses
{		
	/// <summary>
	/// Setting up a new variable containing the result of a cross-section check.
	/// </summary>
	public struct SSystem_Data
	{
		#region variables
		/// <summary>
		/// Results are held per buckling mode: y, z, LT and torsional-flexural (TorF).
		/// </summary>
		private double lcrY;
		private double lcrZ;
		private double lambdaY;
		private double lambdaZ;
		private double lambdaLT;
		private double lambdaTorF;
		private double chiZ;
		private double chiY;
		private double chiLT;
		private double chiTorF;
		private double nRk;
		private double myRk;
		private double mzRk;
		private double nEd;
		private double myEd;
		private double mzEd;
		private double gammaM1;
		private double ncrY; 
		private double ncrZ;
		private double ncrTor;
		private double ncrTorF;
		private double mCrit;
		private double kc;
		private int memberClass;
		private double fMod;
		private double chiLTMod;
		private double alphaY;
		private double alphaZ;
		private double alphaLT;
		#endregion

		#region set&get

		/// <summary>
		/// Get modified f_y-value (f_mod).				
		/// </summary>
		public double f_mod {get{return this.fMod;}}

		/// <summary>
		/// Get modified value of Chi_LT, i.e. Chi_LT_mod.				
		/// </summary>
		public double Chi_LT_mod { get { return this.chiLTMod; } }

		/// <summary>
		/// Set modified values of f_y and chi_LT for a member check.
		/// 1. Parameter: f_mod, 2. Parameter: Chi_LT_mod.
		/// </summary>
		public void SetModified_MemberCheckValues(double aF_mod, double aChi_LT_mod)
		{
			// Stores the modified values without changing the unmodified Chi_LT.
			fMod = aF_mod;
			chiLTMod = aChi_LT_mod;
		}

		/// <summary>
		/// Get the value of N_Ed of an analytic system.
		/// </summary>
		public double N_Ed { get { return nEd; } }
			
		/// <summary>
		/// Get the maximum value of My_Ed within an analytic system.
		/// </summary>
		public double My_Ed { get { return myEd; } }
	
		/// <summary>
		/// Get the maximum value of Mz_Ed within an analytic system.
		/// </summary>
		public double Mz_Ed { get { return mzEd; } }
		/// <summary>
		/// Setting the N_Ed, Mz_Ed and My_Ed values for a member check.
		/// First parameter = N_Ed. 
		/// Second parameter = maximun My_Ed. 
		/// Third parameter = maximun Mz_Ed.
		/// </summary>		
		public void Set_Design_Forces(double aN_Ed, double aMy_max_Ed,double aMz_max_Ed)
		{
			// This also resets gamma_M1 to 1. Call Reset_gamma_M1 after this method, or the
			// brace-design value is lost.
			this.nEd = aN_Ed;
			this.myEd = aMy_max_Ed;
			this.mzEd = aMz_max_Ed;
			this.gammaM1 = 1;
		}

		/// <summary>
		/// Get the class number for a member check.
		/// </summary>
		public int MemberClass { get { return memberClass;} }
		/// <summary>
		/// Setting the class number for a member check.
		/// </summary>
		public void SetMemberClass(int aMemberClass)
		{
			// The class number is stored as given, with no range check.
			memberClass = aMemberClass;
		}
		/// <summary>
		/// Setting the two values of critical length of an analytic system for different buckling modes.
		/// First parameter = Lcr,y,  max. Lcr,y  Calculated out of eigenvalue-analysies.
		/// Second parameter =  Lcr,z,  max. Lcr,z. Calculated out of eigenvalue-analyses.
		/// </summary>
		public void Set_L_crit(double aLcr_y, double aLcr_z)
		{
			// Only the y and z lengths are stored. There are no critical lengths for the LT or
			// TorF modes.
			this.lcrY = aLcr_y;
			this.lcrZ = aLcr_z;
		}


		/// <summary> 
		/// Setting the four values of elastic critical normal forces of an analytic system for
		/// different buckling modes.
		/// First parameter = Ncr,y -  Calculated out of eigenvalue-analysies. 
		/// Second parameter = Ncr,z -  Calculated out of eigenvalue-analysies.
		/// Third parameter =   Ncr,tor -  Calculated out of eigenvalue-analyses.
		/// Fourth parameter =  Ncr,TorF -  Calculated out of eigenvalue-analyses.
		/// </summary>
		public void Set_Ncr(double aNcr_y,double aNcr_z, double aNcr_tor,double aNcr_Tf)
		{
			// There are four modes here. For lateral-torsional buckling the critical value is a
			// moment, set through Set_Mcrit.
			this.ncrY = aNcr_y;
			this.ncrZ = aNcr_z;
			this.ncrTor = aNcr_tor;
			this.ncrTorF = aNcr_Tf;
		}
		/// <summary> Set the value of Mcrit.</summary>
		/// <remarks>Needed to determine M_crit value for Slenderness calculation.</remarks>
		public void Set_Mcrit(double aMcrit)
		{
			mCrit = aMcrit;
		}
		/// <summary> Get the value of Lcr_y.</summary>
		public double Lcr_y { get { return lcrY; } }
		/// <summary> Get the value of Lcr_z.</summary>
		public double Lcr_z { get { return lcrZ; } }
		/// <summary> Get the value of Ncr_y.</summary>
		public double Ncr_y { get {return this.ncrY;} }
		/// <summary> Get the value of Ncr_z.</summary>
		public double Ncr_z { get {return this.ncrZ;} }
		/// <summary> Get the value of Ncr_tor.</summary>
		public double Ncr_tor { get {return this.ncrTor;} }
		/// <summary> Get the value of Ncr_TorF.</summary>
		public double Ncr_TorF { get {return this.ncrTorF;} }
		/// <summary> Get the value of M_crit.</summary>
		public double M_crit {get {return this.mCrit;}}	



		/// <summary>
		/// Setting the four values for the global elastic slenderness of an analytic system for
		/// different buckling modes.
		/// First parameter = Lambda_y -  value for Lambda_y for the whole system. Calculated out of eigenvalue-analysies. 
		/// Second parameter = Lambda_z -  value for Lambda_z for the whole system. Calculated out of eigenvalue-analysies.
		/// Third parameter =   Lambda_LT -  value for Lambda_LT for the whole system.Calculated out of eigenvalue-analyses.
		/// Fourth parameter =  Lambda_TorF -  value for Lambda_TorF for the whole system Calculated out of eigenvalue-analyses.
		/// </summary>
		public void Set_LambdaValues(double aLambda_y, double aLambda_z, double aLambda_LT, double aLambdaTorF)
		{
			// The parameters run y, z, LT, TorF, even though the fields are assigned in a
			// different order.
			lambdaLT = aLambda_LT;
			lambdaY = aLambda_y;
			lambdaZ = aLambda_z;
			lambdaTorF = aLambdaTorF;
		}
		/// <summary> Get value of Lambda_y.</summary>
		public double Lambda_y { get { return this.lambdaY;} }
		/// <summary> Get value of Lambda_z.</summary>
		public double Lambda_z { get { return this.lambdaZ;}}
		/// <summary> Get value of Lambda_LT.</summary>
		public double Lambda_LT {get {return this.lambdaLT;}}
		/// <summary> Get value of Lambda_TorF.</summary>
		public double Lambda_TorF {get {return this.lambdaTorF;}}
		/// <summary>
		///  Setting the four values of reduction factors of an analytic system for
		/// different buckling modes.First parameter = chi_y, Calculated out of stability-design.
		/// Second parameter = chi_z, -  Calculated out of stability-design.
		/// Third parameter =   chi_LT -  Calculated out of stability-design.
		/// Fourth parameter =  chi_TorF -  Calculated out of stability-design.
		/// </summary>
		public void SetChi_Values(double aChi_y,double aChi_z,double aChi_LT,double aChi_TF){
			// The parameters are chi_y, chi_z, chi_LT, chi_TF. Note that the getters list Chi_z
			// before Chi_y.
			chiLT = aChi_LT;
			chiY = aChi_y;
			chiZ = aChi_z;
			chiTorF = aChi_TF;}

		/// <summary> Get value of Chi_z.</summary>
		public double Chi_z {get {return this.chiZ;}}
		/// <summary> Get value of Chi_y.</summary>
		public double Chi_y {get {return this.chiY;}}
		/// <summary> Get value of Chi_LT.</summary>
		public double Chi_LT {get {return this.chiLT;}}
		/// <summary> Get value of Chi_TorF.</summary>
		public double Chi_TorF {get {return this.chiTorF;}}

		/// <summary>
		/// Set the N_Rk, My_Rk and Mz_Rk values of an analytic system.
		/// First parameter = N_Rk. Second parameter = My_Rk. Third parameter = Mz_Rk.
		/// </summary>
		public void Set_Rk(double aN_Rk, double aMy_Rk, double aMz_Rk)
		{
			// These resistances are separate from the per-point My_Rk and Mz_Rk in
			// SCrossSectionLoad_Data.
			this.nRk = aN_Rk;
			this.myRk = aMy_Rk;
			this.mzRk = aMz_Rk;
		}
		/// <summary> Get value of N_Rk.</summary>
		public double N_Rk { get { return nRk; } }
		/// <summary> Get value of MyRk.</summary>
		public double MyRk { get { return myRk; } }
		/// <summary> Get value of MzRk.</summary>
		public double MzRk { get { return mzRk; } }
		

		/// <summary> Returns gamma_M1.</summary>
		public double Gamma_M1 { get { return this.gammaM1; } }

		/// <summary> Set Gamma_M1 for Brace Design </summary>
		public void Reset_gamma_M1(double aGamma_M1)
		{
			// This is the only way to set gamma_M1 other than 1, and it must be called after
			// Set_Design_Forces.
			gammaM1 = aGamma_M1;
		}
		
		/// <summary> Set for Brace Design the correction factor for 
		/// flexural buckling due to support conditions</summary>
		public void Set_CorrectionFactor_kc(double aK_c)
		{
			// k_c is stored as given. When it is never set, it reads 0.
			kc = aK_c;
		}

		/// <summary> Correction factor k_c for brace Design</summary>
		public double K_c { get { return kc; } }

		/// <summary>
		/// Setting the values for alpha_y, alpha_z and alpha_LT for an analytic system.
		/// </summary>
		public void Set_alpha_Values(double aAlpha_y, double aAlpha_z, double aAlpha_LT)
		{
				// Imperfection factors for the y, z and LT modes. There is no TorF value.
				alphaY = aAlpha_y;
				alphaZ = aAlpha_z;
				alphaLT = aAlpha_LT;
		}
		/// <summary> Get the value of alpha_y.</summary>
		public double Alpha_y {get {return this.alphaY;}}
		/// <summary> Get the value of alpha_z.</summary>
		public double Alpha_z {get {return this.alphaZ;}}
		/// <summary> Get the value of  alpha_LT.</summary>
		public double Alpha_LT {get {return this.alphaLT;}}


		#endregion
	}
}
