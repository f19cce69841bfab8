using SemiCompLib.Processing; //SemiCompLib
using SemiCompLib.DataClasses; //SemiCompLib
using SemiCompLib.PreProcessing; // SemiCompLib

namespace SemiCompLib.Processing
{
	#region Struct: Auxiliary Values for method 1

	/// <summary>
	///  Structure to provide data fields for specific calculations during process of Method1 calculation procedure. Simple access form
	///  all methods are generated due usage of public get-methods for each field. Also has suitcase/backpack functionality to enable data transmition 
	///  between different hierarchical layers.
	/// </summary>
	public struct Method1_Auxiliary_Values
	{
		#region Private fields

		/// <summary>
		///  The field holds the result for Mue_y and Get-access is provided via Mue_y, also known as Method1_Auxiliary_Values_Object.Mue_y.
		/// </summary>
		private double Mue_yField;
		/// <summary>
		///  The field holds the result for Mue_z and Get-access provided via Mue_z
		/// </summary>
		private double Mue_zField;
		/// <summary>
		///  The field holds the result for w_y and Get-access is provided via w_y.
		/// </summary>
		private double w_yField;
		/// <summary>
		///  The field holds the result for w_z and Get-access is provided via w_z.
		/// </summary>
		private double w_zField;
		/// <summary>
		///  The field holds the result for n_pl and Get-access is provided via n_pl.
		/// </summary>
		private double n_plField;
		/// <summary>
		///  The field holds the result for eps_y and Get-access is provided via eps_y.
		/// </summary>
		private double eps_yField;
		/// <summary>
		///  The field holds the result for initial a_LT and Get-access is provided via a_LT.
		/// </summary>
		private double a_LTField;

		/// <summary>
		///  The field holds the result for initial b_LT and Get-access is provided via b_LT.
		/// </summary>
		private double b_LTField;
		/// <summary>
		///  The field holds the result for initial c_LT and Get-access is provided via c_LT.
		/// </summary>
		private double c_LTField;
		/// <summary>
		///  The field holds the result for initial d_LT and Get-access is provided via d_LT.
		/// </summary>
		private double d_LTField;
		/// <summary>
		///  The field holds the result for initial e_LT and Get-access is provided via e_LT.
		/// </summary>
		private double e_LTField;
		/// <summary>
		///  The field holds the result for lambda_max and Get-access is provided via lamda_max.
		/// </summary>
		private double lambda_maxField;
		/// <summary>
		///  The field holds the result for lambda_zero and Get-access is provided via lambda_zero.
		/// </summary>
		private double lambda_zeroField;
		/// <summary>
		///  The field holds the result for lamda_LT and Get-access is provided via lamda_LT.
		/// </summary>
		private double lambda_LTField;
		/// <summary>
		///  The field holds the result for lambda_limes and Get-access is provided via lamda_limes.
		/// </summary>
		private double lambda_limesField;
		/// <summary>
		///  The field holds the result for Mcr_0 and Get-access is provided via Mcr_0.
		/// </summary>
		private double Mcr_0Field;
		/// <summary>
		///  The field holds the result for C_1 and Get-access is provided via C_1.
		/// </summary>
		private double C_1Field;
		/// <summary>
		///  The field holds the result for Cyy and Get-access is provided via Cyy.
		/// </summary>
		private double CyyField;
		/// <summary>
		///  The field holds the result for Cyz and Get-access is provided via Cyz.
		/// </summary>
		private double CyzField;
		/// <summary>
		///  The field holds the result for Czy and Get-access is provided via Czy.
		/// </summary>
		private double CzyField;
		/// <summary>
		///  The field holds the result for Czz and Get-access is provided via Czz.
		/// </summary>
		private double CzzField;
		/// <summary>
		///  The field holds the result for Cmy0 and Get-access is provided via Cmy0.
		/// </summary>
		private double Cmy0Field;
		/// <summary>
		///  The field holds the result for Cmz0 and Get-access is provided via Cmz0.
		/// </summary>
		private double Cmz0Field;
		/// <summary>
		///  The field holds the result for Cmy and Get-access is provided via Cmy.
		/// </summary>
		private double CmyField;
		/// <summary>
		///  The field holds the result for Cmz and Get-access is provided via Cmz.
		/// </summary>
		private double CmzField;
		/// <summary>
		///  The field holds the result for CmLT and Get-access is provided via CmLT.
		/// </summary>
		private double CmLTField;

		#endregion
		#region Methods
		// Attributes: Method1_Auxiliary_Values.X, where X in {Mue_y, Mue_z, w_y, w_z, n_pl, eps_y}
		// Set's the first data block of Auxilliary Values for method 1
		// Setzt die 1er-Werte für die Auxillairies der ersten Methode (werden für die erste Methode benötigt) 
		public void SetGroup1_Values(double aMue_y, double aMue_z, double aw_y, double aw_z, double an_pl, double aeps_y)
		{
			this.Mue_yField = aMue_y;
			this.Mue_zField = aMue_z;
			this.w_yField = aw_y;
			this.w_zField = aw_z;
			this.n_plField = an_pl;
			this.eps_yField = aeps_y;
		}
		// Attributes: Method1_Auxiliary_Values.X, where X in {Mue_y, Mue_z, w_y, w_z, n_pl, eps_y}
		public double Mue_y
		{
			get { return Mue_yField; }
		}
		public double Mue_z
		{
			get { return Mue_zField; }
		}
		public double w_y
		{
			get { return w_yField; }
		}
		public double w_z
		{
			get { return w_zField; }
		}
		public double n_pl
		{
			get { return n_plField; }
		}
		public double eps_y
		{
			get { return eps_yField; }
		}



		// Set's the second data block of Auxilliary Values for method 1
		// Setzt die 2er-Werte für die Auxillairies der ersten Methode (werden für die erste Methode benötigt) 
		public void SetGroup2_Values(double aa_LT, double ab_LT, double ac_LT, double ad_LT, double ae_LT)
		{
			this.a_LTField = aa_LT;
			this.b_LTField = ab_LT;
			this.c_LTField = ac_LT;
			this.d_LTField = ad_LT;
			this.e_LTField = ae_LT;
		}
		public double a_LT
		{
			get { return a_LTField; }
		}
		public double b_LT
		{
			get { return b_LTField; }
		}
		public double c_LT
		{
			get { return c_LTField; }
		}
		public double d_LT
		{
			get { return d_LTField; }
		}
		public double e_LT
		{
			get { return e_LTField; }
		}

		// Set's the third data block of Auxilliary Values for method 1
		// Setzt die 3er-Werte für die Auxillairies der ersten Methode (werden für die erste Methode benötigt) 
		public void SetGroup3_Values(double alambda_max, double alambda_zero, double alambda_LT,double alambda_limes,double aMcr_0)
		{
			this.lambda_maxField = alambda_max;
			this.lambda_zeroField = alambda_zero;
			this.lambda_LTField = alambda_LT;
			this.lambda_limesField = alambda_limes;
			this.Mcr_0Field = aMcr_0;
		}
		public double Mcr_0
		{
			get { return Mcr_0Field; }
		}
		public double lambda_max
		{
			get { return lambda_maxField; }
		}
		public double lambda_zero
		{
			get { return lambda_zeroField; }
		}
		public double lambda_LT
		{
			get { return lambda_LTField; }
		}
		public double lambda_limes
		{
			get { return lambda_limesField; }
		}

		// Set's the fourth data block of Auxilliary Values for method 1
		// Setzt die 4er-Werte für die Auxillairies der ersten Methode (werden für die erste Methode benötigt) 
		public void SetGroup4_Values(double aC_1, double aCyy, double aCyz, double aCzy, double aCzz)
		{
			this.C_1Field = aC_1;
			this.CyyField = aCyy;
			this.CyzField = aCyz;
			this.CzyField = aCzy;
			this.CzzField = aCzz;
		}
		public double C_1
		{
			get { return C_1Field; }
		}
		public double Cyy
		{
			get { return CyyField; }
		}
		public double Cyz
		{
			get { return CyzField; }
		}
		public double Czy
		{
			get { return CzyField; }
		}
		public double Czz
		{
			get { return CzzField; }
		}


		// Set's the fifth data block of Auxilliary Values for method 1
		// Setzt die 5er-Werte für die Auxillairies der ersten Methode (werden für die erste Methode benötigt) 
		public void SetGroup5_Values(double aCmy0, double aCmz0, double aCmy, double aCmz, double aCmLT)
		{
			this.Cmy0Field = aCmy0;
			this.Cmz0Field = aCmz0;
			this.CmyField = aCmy;
			this.CmzField = aCmz;
			this.CmLTField = aCmLT;
		}
		public double Cmy0
		{
			get { return Cmy0Field; }
		}
		public double Cmz0
		{
			get { return Cmz0Field; }
		}
		public double Cmy
		{
			get { return CmyField; }
		}
		public double Cmz
		{
			get { return CmzField; }
		}
		public double CmLT
		{
			get { return CmLTField; }
		}
		#endregion
	}
	#endregion
}
