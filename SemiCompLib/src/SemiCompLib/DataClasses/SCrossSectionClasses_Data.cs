namespace SemiCompLib.DataClasses
{		
	/// <summary>
	/// This is a value type, so every copy carries its own class limits. Until the setters are
	/// called, every field reads 0.
	/// </summary>
	public struct SCrossSectionClasses_Data
	{

		#region variables
		private double ctFlange;
		private double ctWeb;
		private int classWeb;
		private int classFlange;
		private double alphaWeb;
		private double alphaFlange;
		private double psiWeb;
		private double psiFlange;
		private double ctwMaxCl1;
		private double ctwMaxCl2;
		private double ctwMaxCl3;
		private double ctfMaxCl1;
		private double ctfMaxCl2;
		private double ctfMaxCl3;
		private double epsilon;
		private double epsilonModCl3;
		#endregion

		#region "set&get"
		/// <summary> Ctf Value </summary>
		public double ct_f
		{
			get {return this.ctFlange;}
		}
		/// <summary> Ctw Value </summary>
		public double ct_w 
		{
			get {return this.ctWeb;}
		}
		/// <summary> Class Value of the Web</summary>
		public int Class_web
		{
			get {return this.classWeb;}
		}
		/// <summary> Class Value of the Flange</summary>
		public int Class_flange 
		{
			get {return this.classFlange;}
		}
		/// <summary> Alpha Value of the Web</summary>
		public double alpha_w
		{
			get {return this.alphaWeb;}
		}
		/// <summary> Alpha Value of the Flange</summary>
		public double alpha_f
		{
			get {return this.alphaFlange;}
		}
		/// <summary> Psi Value of the Web</summary>
		public double psi_web
		{
			get {return this.psiWeb;}
		}
		/// <summary> Psi Value of the Flange</summary>
		public double psi_flange
		{
			get {return this.psiFlange;}
		}
		/// <summary> C/t Flange max. allusiable for Class 1 Cross Sections</summary>
		public double Ctf_max_Cl1 {get {return this.ctfMaxCl1;}}
		/// <summary> C/t Flange max. allusiable for Class 2 Cross Sections</summary>
		public double Ctf_max_Cl2 {get {return this.ctfMaxCl2;}}
		/// <summary> C/t Flange max. allusiable for Class 3 Cross Sections</summary>
		public double Ctf_max_Cl3 {get {return this.ctfMaxCl3;}}
		/// <summary> C/t Web max. allusiable for Class 1 Cross Sections</summary>
		public double Ctw_max_Cl1 {get {return this.ctwMaxCl1;}}
		/// <summary> C/t Web max. allusiable for Class 2 Cross Sections</summary>
		public double Ctw_max_Cl2 {get {return this.ctwMaxCl2;}}
		/// <summary> C/t Web max. allusiable for Class 3 Cross Sections</summary>
		public double Ctw_max_Cl3 {get {return this.ctwMaxCl3;}}
		
		/// <summary> 
		/// Setting Ct-Values of the Members of a Cross Section.
		/// First Parameter = Value of C/t for the Flange.
		/// Second Parameter = Value of C/t for the Web.
		/// </summary>
		public void Set_Ct_Value(double aCtf, double aCtw)
		{
			// Flange comes first here. Set_Class and Set_alpha take the web first, so check the
			// argument order when calling.
			this.ctFlange = aCtf;
			this.ctWeb = aCtw;
		}

		/// <summary> 
		/// Setting Classes of the Members of a Cross Section.
		/// First Parameter = Class-value for the Web.
		/// Second Parameter = Class-value for the Flange.
		/// </summary>
		public void Set_Class(int aClass_web, int aClass_flange)
		{
			// Web class comes first, the reverse of Set_Ct_Value.
			this.classWeb = aClass_web;
			this.classFlange = aClass_flange;
		}
		
		/// <summary> 
		/// Setting alpha-Values of the Web and Flange
		/// First Parameter = alpha-value for the Web.
		/// Second Parameter = alpha-value for the Flange.
		/// </summary>
		public void Set_alpha(double aAlpha_web, double aAlpha_flange)
		{
			this.alphaFlange = aAlpha_flange;
			this.alphaWeb = aAlpha_web;
		}

		/// <summary> 
		/// Setting psi-Values of the Web and Flange.
		/// First Parameter = psi-value for the Web.
		/// Second Parameter = psi-value for the Flange.
		/// </summary>
		public void Set_Psi(double aPsi_web, double aPsi_flange)
		{
			this.psiFlange = aPsi_flange;
			this.psiWeb = aPsi_web;
		}
		/// <summary> 
		/// Setting the Maximal values for C/t of the Web and Flange for the Classes 1 to 3.
		/// First Parameter = Cmax/t of Web and Class 1.
		/// Second Parameter = Cmax/t of Web and Class 2.
		/// Third Parameter = Cmax/t of Web and Class 3.
		/// Fourth Parameter = Cmax/t of Flange and Class 1.
		/// Fifth Parameter = Cmax/t of Flange and Class 2.
		/// Sixth Parameter = Cmax/t of Flange and Class 3.
		/// </summary>
		public void Set_CT_Max(double aCTw_max_Cl1,double aCTw_max_Cl2,double aCTw_max_Cl3,
			double aCTf_max_Cl1,double aCTf_max_Cl2,double aCTf_max_Cl3)
		{
			// The web limits come first, then the flange limits. Each group runs from Class 1 to
			// Class 3.
			this.ctwMaxCl1 = aCTw_max_Cl1;
			this.ctwMaxCl2 = aCTw_max_Cl2;
			this.ctwMaxCl3 = aCTw_max_Cl3;

			this.ctfMaxCl1 = aCTf_max_Cl1;
			this.ctfMaxCl2 = aCTf_max_Cl2;
			this.ctfMaxCl3 = aCTf_max_Cl3;
		}
		/// <summary>
		/// Setting the values Epsilon (sqrt(235/F_zul*1.1)) and Epsilon modified for Class3
		/// </summary>
		public void Set_Epsilon(double aEpsilon, double aEpsilon_modcl3)
		{
			// Both values are stored exactly as given; nothing is computed here.
			this.epsilon = aEpsilon;
			this.epsilonModCl3 = aEpsilon_modcl3;
		}
		/// <summary> sqrt(235/F_zul*1.1)</summary>
		public double Epsilon {get{return this.epsilon;}}
		/// <summary> sqrt(235/F_zul*1.1) modified for Class 3</summary>
		public double Epsilon_modcl3 {get{return this.epsilonModCl3;}}


		#endregion
	}
}
