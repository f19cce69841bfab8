using SemiCompLib.Processing; //SemiCompLib
using SemiCompLib.DataClasses; //SemiCompLib

namespace SemiCompLib.Processing
{
	//######################################################################################################
	//------------------------------------------------------------------------------------------------------
	#region STRUCT kij

	/// <summary>
	///  This structure provides data fields specific to method 2 Annex B calculations. Full access by Get-Method 
	///  is created for each field and allows the usage of these variable to all methods. Also has suitcase/backpack
	///  functionality meaning you can transmit the values through the different layers of hierarchy.
	/// </summary>
	public struct SC_Interaction_Factors
	{
		#region Private fields
		/// <summary>
		///  Holds calculation results for k_yy and allows Get-access via kyy. k_yy is interactive function factor for steel members.
		/// </summary>
		private double k_yyField;
		/// <summary>
		///  Holds calculation results for k_yz and allows Get-access via kyz. k_yz is interactive function factor for steel members.
		/// </summary>
		private double k_yzField;
		/// <summary>
		///  Holds calculation results for k_zy and allows Get-access via kzy. k_zy is interactive function factor for steel members.
		/// </summary>
		private double k_zyField;
		/// <summary>
		///  Holds calculation results for k_zz and allows Get-access via kzz. k_zz is interactive function factor for steel members.
		/// </summary>
		private double k_zzField;
		#endregion
		//Set-Method:
		#region Methods
		/// <summary>
		///  Method allows to set the interaction factors k_yy, k_yz, k_zy and k_zz.
		/// </summary>
		public void SetInteractionFactors(double akyy,double akyz, double akzy, double akzz)
		{
			this.k_yyField = akyy;
			this.k_yzField = akyz;
			this.k_zyField = akzy;
			this.k_zzField = akzz;
		}
		/// <summary>
		///  Get-Method for kyy field.
		/// </summary>
		/// <returns>Enables access to k_yy in-/as well as generated.
		/// </returns>
		public double k_yy
		{
			get { return k_yyField;}
		}
		/// <summary>
		///  Get-Method for kyz field.
		/// </summary>
		/// <returns>Enables access to k_yz in-/as well as generated.
		/// </returns>
		public double k_yz
		{
			get { return k_yzField;}
		}
		/// <summary>
		///  Get-Method for kzy field.
		/// </summary>
		/// <returns>Enables access to k_zy in-/as well as generated.
		/// </returns>
		public double k_zy
		{
			get { return k_zyField;}
		}
		/// <summary>
		///  Get-Method for kzz field.
		/// </summary>
		/// <returns>Enables access to k_zz in-/as well as generated.
		/// </returns>
		public double k_zz
		{
			get { return k_zzField;}
		}
		#endregion
	}
	//------------------------------------------------------------------------------------------------------
	//######################################################################################################
	#endregion
}
