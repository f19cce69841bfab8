namespace SemiCompLib.DataClasses
{		
	/// <summary>
	/// Holds the results at one point along the member. Because it is a struct, changing a returned
	/// copy does not update the stored value.
	/// </summary>
	public struct SCrossSectionLoad_Data
	{

		#region variables 
		private double xCoor;
		private	double utilisationFactor;
		private double utilisation;
		private double nEd;
		private double myEd;
		private double mzEd;
		private double vzEd;
		private double vyEd;
		private double deltaZ;
		private double deltaY;
		private SCrossSectionClasses_Data csClass;
		private double myRk;
		private double mzRk;
		private double mCrit;
		#endregion

		#region set&get
		/// <summary>
		/// Setting the X coordinate of an analituc element.
		/// </summary>
		public void Set_Coordinate(double aX_Coor)
		{
			this.xCoor = aX_Coor;
		}
		/// <summary>
		/// Setting the utilisation factor of an analytic element.
		/// </summary>
		public void Set_Utilisation_Factor(double aUtil)
		{
			this.utilisationFactor = aUtil;
		}
		/// <summary>
		/// Setting the utilisation of an analytic element.
		/// </summary>
		public void Set_Utilisation(double aUtil)
		{
			this.utilisation = aUtil;
		}
		/// <summary>
		/// Get the utilisation factor of an analytic element.
		/// </summary>
		public double Utilisation_Factor { get {return this.utilisationFactor;} }
		/// <summary>
		/// Get the utilisation of an analytic element.
		/// </summary>
		public double Utilisation { get {return this.utilisation;} }
		/// <summary>
		/// Get the X coordinate of an analutic element
		/// </summary>
		public double X_Coor { get {return this.xCoor;} }
		/// <summary>
		/// Get the calculated deformation in y direction of a node in an analytic element.
		/// </summary>
		public double delta_y { get {return this.deltaY;} }
		/// <summary>
		/// Get the calculated deformation in z direction of a node in an analytic element.
		/// </summary>
		public double delta_z { get {return this.deltaZ;} }
		/// <summary>
		/// Setting the calculated deformations of a node of an analytic element.
		/// 1. Parameter = delta_z, 2. Parameter = delta_y.
		/// </summary>
		public void Set_Deformation(double aDelta_z, double aDelta_y)
		{
			// The parameters come in z, y order. Passing y first would swap the two deflections.
			deltaY = aDelta_y;
			deltaZ = aDelta_z;
		}
		/// <summary>
		/// Get the applied normal-force on a node of an analytic element.
		/// </summary>
		public double N_Ed { get { return nEd;}}
		/// <summary>
		/// Get the applied moment around the major axis on a node of an analytic element.
		/// </summary>
		public double My_Ed { get {return myEd;}}
		/// <summary>
		/// Get the applied moment around the minor axis on a node of an analytic element.
		/// </summary>
		public double Mz_Ed { get {return mzEd;}}
		/// <summary>
		/// Get the applied shear in z direction on a node of an analytic element.
		/// </summary>
		public double Vz_Ed { get {return vzEd;}}
		/// <summary>
		/// Get the applied shear in y direction on a node of an analytic element.
		/// </summary>
		public double Vy_Ed { get {return vyEd;} }
		/// <summary>
		/// Set the applied forces on a node of an analytic element.
		/// Order: N_Ed, My_Ed, Mz_Ed, Vz_Ed, Vy_Ed
		/// </summary>
		public void SetCS_Load(double aN_Ed,double aMy_Ed,double aMz_Ed,double aVz_Ed,double aVy_Ed)
		{
			// Vz comes before Vy in the parameter list, even though the fields are assigned in the
			// opposite order.
			this.nEd = aN_Ed;
			this.myEd = aMy_Ed;
			this.mzEd = aMz_Ed;
			this.vyEd = aVy_Ed;
			this.vzEd = aVz_Ed;
		}
		/// <summary>
		/// Get the cross-section classes and C/t data of an analytic element.
		/// </summary>
		public SCrossSectionClasses_Data CS_Class_Data  {get {return this.csClass;}}
		/// <summary>
		/// Set the cross-section class data for an analytic element.
		/// </summary>
		public void SetCS_Class(SCrossSectionClasses_Data aCS_Class) {csClass = aCS_Class;}
		/// <summary>
		/// Get the My,Rk value of the cross-section of an analytic element.
		/// </summary>
		public double My_Rk {get{return this.myRk;}}
		/// <summary>
		/// Get the Mz,Rk value of the cross-section of an analytic element.
		/// </summary>
		public double Mz_Rk {get{return this.mzRk;}}
		/// <summary>
		/// Get the My,crit value of the cross-section of an analytic element.
		/// </summary>
		public double M_crit {get {return this.mCrit;}}
		/// <summary>
		/// Set the calculated My,Rk,Mz,Rk and My,crit values of an analytic element.
		/// Order: My_Rk, Mz_Rk, M_crit
		/// </summary>
		public void SetMomenta(double aMy_Rk, double aMzRk, double aMcrit)
		{
			// M_crit is stored next to the resistances, at this point only.
			this.myRk = aMy_Rk;
			this.mzRk = aMzRk;
			this.mCrit = aMcrit;
		}
		#endregion
	}
}
