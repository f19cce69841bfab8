namespace SemiCompLib.DataClasses
{		
	/// <summary>
	/// Holds the member input data. Values that were never set read as 0, false, null or the first
	/// enum member.
	/// </summary>
	public struct SInput_Data
	{		

		#region variables
		#region unsynchronizedValues
		private double fYield;
		private double eModul;
		private double lSystem;
		private double gammaM0;
		private double gammaM1;
		private int nRestr;
		private bool weakBendingRestrained;
		private bool torsionRestrained;
		private bool strongBendingRestrained;
		private string pathOfLTBeam;
		
		private double ihHeight;
		private double ihWidth;
		private double ihTweb;
		private double ihTflange;
		private double ihRadius;
		
		private double rhsHeight;
		private double rhsWidth;
		private double rhsT;

		private double chsD;
		private double chsT;

		private double nEd;
		private double myLeftEd;
		private double myRightEd;
		private double mzLeftEd;
		private double mzRightEd;
		private double qzEd;
		private double qyEd;
		private double pzEd;
		private double pyEd;
		private double zSi;
		#endregion
		#region unsynchronizedEnums
		private ECrossSection_Type csType;
		private EIH_finishing ihFinish;
		private ERHS_finishing rhsFinish;
		private ECHS_finishing chsFinish;	
		private EMcrit_Method mcritMethod;
		private double mcritZero;
		private EInteraction_Method interactionMethod;
		private ECrossSection_Res_Method csResMethod;
		#endregion
		#endregion
		#region set&get
		/// <summary>
		/// Setting the material values, the system-length, the restraints and the partial safety factors.
		/// </summary>
		public void SetSystem_properties(double aF_y, double aE_young, double aLength, int aN_restr,
			bool aTorsion_restr, bool aWeakBending_restr, bool aStrongBending_restr, double aGammaM0, double aGammaM1)
		{
			// Gamma values set here can be overwritten later by SetGamma_M_Values, so the last
			// call wins.
			this.fYield = aF_y;
			this.eModul = aE_young;
			this.lSystem = aLength;
			this.nRestr = aN_restr;
			this.torsionRestrained = aTorsion_restr;
			this.weakBendingRestrained = aWeakBending_restr;
			this.strongBendingRestrained = aStrongBending_restr;
			this.gammaM0 = aGammaM0;
			this.gammaM1 = aGammaM1;
		}

		/// <summary>
		/// Get the path of the text-file within the data of an elastic critical moment are stored.
		/// </summary>
		public string Path_of_LTBeam { get { return pathOfLTBeam; } }

		/// <summary>
		/// Setting the path of the text-file within the data of an elastic critical moment are stored.
		/// </summary>
		public void SetPathofLTBeam(string aPath)
		{
			// Only the path is stored. The file is neither checked nor read here.
			pathOfLTBeam = aPath;
		}

		/// <summary>
		/// Get Mcrit Method to be used.
		/// </summary>
		public EMcrit_Method Mcrit_Method { get { return mcritMethod; } }
		/// <summary>
		/// Setting Mcrit Method.
		/// </summary>
		public void SetMcritMethod(EMcrit_Method aMcritMethod)
		{
			mcritMethod = aMcritMethod;
		}
		/// <summary>
		/// Get input value for Mcrit
		/// </summary>
		public double Mcrit_zero { get { return mcritZero; } }
		/// <summary>
		/// Setting the value of Mcrit. This value can be used 
		/// to override the calculated one.
		/// </summary>
		public void SetMcrit_zero(double aMcrit_zero)
		{
			// This value is kept separately. Whether it replaces the calculated Mcrit depends on
			// the chosen Mcrit_Method.
			mcritZero = aMcrit_zero;
		}
		/// <summary>
		/// Get Method for interaction of normal and normal force and
		/// the bending moments.
		/// </summary>
		public EInteraction_Method Interaction_Method { get { return interactionMethod; } }
		/// <summary>
		/// Setting the method for interaction of normal and normal force and
		/// the bending moments.
		/// </summary>
		public void SetInteractionMethod(EInteraction_Method aInteraction)
		{
			interactionMethod = aInteraction;
		}
		/// <summary>
		/// Get Input method for resistance of the cross-section.
		/// </summary>
		public ECrossSection_Res_Method CS_Res_Method { get { return csResMethod; } }
		/// <summary>
		/// Setting Input method for resistance of the cross-section.
		/// </summary>
		public void SetCS_Res_Method(ECrossSection_Res_Method aResistance)
		{
			csResMethod = aResistance;
		}
		/// <summary>
		/// Read yield limit f_y.
		/// </summary>
		public double f_yield { get { return this.fYield; } }

		/// <summary>
		/// Read young modul of the material.
		/// </summary>
		public double E_modul { get { return this.eModul; } }

		/// <summary>
		/// Read number of restrained values.
		/// </summary>
		public int N_restr { get { return this.nRestr; } }

		/// <summary>
		/// Read the system-length.
		/// </summary>
		public double L_System { get { return this.lSystem; } }

		/// <summary>
		/// Read gamma_M0.
		/// </summary>
		public double gamma_M0 { get { return this.gammaM0; } }

		/// <summary>
		/// Read gamma_M1.
		/// </summary>
		public double gamma_M1 { get { return this.gammaM1; } }

		/// <summary>
		/// Set the values of gamma_M0 and gamma_M1.
		/// </summary>
		public void SetGamma_M_Values(double aGamma_M0,double aGamma_M1)
		{
			// Overwrites the partial factors passed to SetSystem_properties.
			this.gammaM0 = aGamma_M0;
			this.gammaM1 = aGamma_M1;
		}

		/// <summary>
		/// Returns the status of weak bending restraint (true, false)
		/// </summary>
		public bool WeakBending_restrained { get { return this.weakBendingRestrained; } }
		/// <summary>
		/// Returns the status of torsion restraint (true, false)
		/// </summary>
		public bool Torsion_restrained { get { return this.torsionRestrained; } }
		/// <summary>
		/// Returns the status of strong bending restraint (true, false)
		/// </summary>
		public bool StrongBending_restrained { get { return this.strongBendingRestrained; } }

		/// <summary>
		/// Read the cross-section profile type.
		/// </summary>
		public ECrossSection_Type CS_Type {get {return this.csType;}}	

		/// <summary>
		/// Set the IH-Profile values.
		/// </summary>
		public void Set_IH_properties(EIH_finishing aIH_finish,double aHeight, double aWidth,
			double aTw, double aTf, double aR)
		{
			this.ihFinish = aIH_finish;
			// Each profile setter also sets CS_Type, so the profile set last decides the type.
			// Values from other profile setters stay stored but no longer match CS_Type.
			this.csType = ECrossSection_Type.IH;
			this.ihHeight = aHeight;
			this.ihWidth = aWidth;
			this.ihTweb = aTw;
			this.ihTflange = aTf;
			this.ihRadius = aR;
		}
		/// <summary>
		/// Read finishing of the IH_profiles
		/// </summary>
		public EIH_finishing IH_finish { get { return this.ihFinish; } }
		/// <summary>
		/// Read the Height of the IH cross-section.
		/// </summary>
		public double IH_Height {get {return this.ihHeight;} }
		/// <summary>
		/// Read the Width of the IH cross-section.
		/// </summary>
		public double IH_Width {get {return this.ihWidth;} }
		/// <summary>
		/// Read the web-thickness of the IH cross-section.
		/// </summary>
		public double IH_Tweb {get {return this.ihTweb;} }
		/// <summary>
		/// Read the flange-thickness of the IH cross-section.
		/// </summary>
		public double IH_Tflange {get {return this.ihTflange;} }
		/// <summary>
		/// Read the radius of the IH cross-section.
		/// </summary>
		public double IH_Radius {get {return this.ihRadius;} }

		/// <summary>
		/// Read finishing of the RHS-profile
		/// </summary>
		public ERHS_finishing RHS_finish { get { return this.rhsFinish; } }
		/// <summary>
		/// Set the RHS cross-section material and profile propterties.
		/// </summary>
		public void Set_RHS_Properties(ERHS_finishing aRHS_finish,double aHeight, 
			double aWidth, double aT) 
		{
			this.rhsFinish = aRHS_finish;
			// Sets CS_Type to RHS. IH and CHS values set earlier are kept.
			this.csType = ECrossSection_Type.RHS;
			this.rhsHeight = aHeight;
			this.rhsWidth = aWidth;
			this.rhsT = aT;
		}
		/// <summary>
		/// Read the Height of the RHS-profile
		/// </summary>
		public double RHS_Height {get {return this.rhsHeight;}}
		/// <summary>
		/// Read the Width of the RHS-profile
		/// </summary>
		public double RHS_Width {get {return this.rhsWidth;}}
		/// <summary>
		/// Read  the Thickness of the RHS-profile
		/// </summary>
		public double RHS_T {get {return this.rhsT;}}

		/// <summary>
		/// Set the properties of the CHS-profile
		/// </summary>
		public void Set_CHS_properties(ECHS_finishing aFinish, double aD, double aT) 
		{
			this.chsFinish = aFinish;
			// Sets CS_Type to CHS, replacing any earlier profile type.
			this.csType = ECrossSection_Type.CHS;
			this.chsD = aD;
			this.chsT = aT;
		}
		/// <summary>
		/// Read the finishing of the CHS-profile
		/// </summary>
		public ECHS_finishing CHS_finish { get { return this.chsFinish; } }
		/// <summary>
		/// Read the diameter of a CHS-profile
		/// </summary>
		public double CHS_D {get {return this.chsD;}}
		/// <summary>
		/// Read the thickness of a CHS-profile
		/// </summary>
		public double CHS_T {get {return this.chsT;}}

		/// <summary>
		/// Set the applied forces at a node of an analytic element.
		/// </summary>
		public void Set_Loading(double aN_Ed,double aMy_left,double aMy_right, double aMz_left,double aMz_right,
			double aqz_Ed,double aqy_Ed,double aPz_Ed,double aPy_Ed, double aZsi)
		{
			// The parameter order is N, My left/right, Mz left/right, q_z, q_y, P_z, P_y, z_si.
			// Neighbouring values of the same type are easy to swap by mistake.
			this.nEd = aN_Ed;
			this.myLeftEd = aMy_left;
			this.myRightEd = aMy_right;
			this.mzLeftEd = aMz_left;
			this.mzRightEd = aMz_right;
			this.qzEd = aqz_Ed;
			this.qyEd = aqy_Ed;
			this.pzEd = aPz_Ed;
			this.pyEd = aPy_Ed;
			this.zSi = aZsi;
		}

		/// <summary>
		/// Get z_si-Param for reduced modulus
		/// </summary>
		public double ZSi { get { return zSi; } }
		/// <summary>
		/// Get N_Ed
		/// </summary>
		public double N_Ed { get { return nEd; } }
		/// <summary>
		/// Get M_y_Ed of a left node
		/// </summary>
		public double M_y_left_Ed { get { return myLeftEd; } }
		/// <summary>
		/// Get M_y_Ed of a right node
		/// </summary>
		public double M_y_right_Ed { get { return myRightEd; } }
		/// <summary>
		/// Get M_z_Ed of a left node
		/// </summary>
		public double M_z_left_Ed { get { return mzLeftEd; } }
		/// <summary>
		/// Get M_z_Ed of a right node
		/// </summary>
		public double M_z_right_Ed { get { return mzRightEd; } }
		/// <summary>
		/// Get q_z_Ed
		/// </summary>
		public double q_z_Ed { get { return qzEd; } }
		/// <summary>
		/// Get q_y_Ed
		/// </summary>
		public double q_y_Ed { get { return qyEd; } }
		/// <summary>
		/// Get P_z_Ed
		/// </summary>
		public double P_z_Ed { get { return pzEd; } }
		/// <summary>
		/// Get P_y_Ed
		/// </summary>
		public double P_y_Ed { get { return pyEd; } }
		
		#endregion
    }    
}
