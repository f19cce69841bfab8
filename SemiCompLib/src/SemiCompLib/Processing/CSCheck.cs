/*
 * Checks steel I, rectangular hollow (RHS) and circular hollow (CHS) cross-sections against axial
 * force, bending about both axes, shear, and combined axial force with bending. Each result is a
 * utilization: demand divided by resistance. A caller first stores the load magnitudes with
 * Init_CS_Load, then geometry, class and design resistances with one of the Init_*_Values methods.
 * Every check afterwards reads these shared fields. Resistances come from CSRes_EC3 or
 * CSRes_SemiComp according to the chosen method and are divided by gammaM0. The interaction factor
 * is found by scaling N, My and Mz together until the interaction utilization reaches 1.
 */
using System;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;
namespace SemiCompLib.Processing
{
	/// <summary>
	/// Carries the three characteristic resistances back from the resistance calculators; they can
	/// only be set together through Set_CS_ResistanceValues, and a new value has all three at zero.
	/// </summary>
	public struct CS_Resistance_Values
	{
		private double n_Rk;
		private double my_Rk;
		private double mz_Rk;
		
		public double My_Rk{
			get{ return(this.my_Rk);}
		}
		public double Mz_Rk {
			get{ return(this.mz_Rk);}
		}
		public double N_Rk {
			get{ return(this.n_Rk);}
		}
		
		public void Set_CS_ResistanceValues(double aN_Rk, double aMy_Rk, double aMz_Rk){
			this.n_Rk = aN_Rk;
			this.my_Rk = aMy_Rk;
			this.mz_Rk = aMz_Rk;
		}
	}//end struct
	
	public class CSCheck
	{
		private const double pi = Math.PI;

		
		
		private double area,Av_y,Av_z,Wy_el,Wz_el,Wy_pl,Wz_pl,I_yy,I_zz,Sy,Sz,S_flange,fy;
		private int csClass;
		/// <summary>
		/// Partial factor dividing every resistance; it starts at 1, but each Init_*_Values method
		/// overwrites it from the input.
		/// </summary>
		private double gammaM0 = 1;
		/// <summary>
		/// The Ed fields hold load magnitudes from Init_CS_Load and the Rd fields hold design
		/// resistances; the interaction search temporarily multiplies N_Ed, My_Ed and Mz_Ed and
		/// then divides them back.
		/// </summary>
		private double N_Ed,My_Ed,Mz_Ed,Vz_Ed,Vy_Ed,N_Rd,My_Rd,Mz_Rd,vz_pl_Rd,vy_pl_Rd,my_Rk,mz_Rk,A_web,A_flange,t_web,t_flange,t_RHS,D_CHS,hwTw,hwTw_lim,alpha_w,alpha_f;
		
		public double Vz_pl_Rd{
			get{ return(this.vz_pl_Rd);}
		}
		public double Vy_pl_Rd{
			get{ return(this.vy_pl_Rd);}
		}
		public double My_Rk{
			get{ return(this.my_Rk);}
		}
		public double Mz_Rk{
			get{ return(this.mz_Rk);}
		}
		
		/// <summary>
		/// Returns sqrt(2.35E8 / aValue), so fy = 2.35E8 gives 1 and fy = 3.55E8 gives about 0.814;
		/// a zero yield strength returns 0 instead of dividing by zero.
		/// </summary>
		private double CalculateEpsilon(double aValue){
			double epsilon =0;
			if(aValue != 0){
				epsilon = Math.Sqrt(2.35E8/aValue);
			}
			else{
				epsilon = 0;
			}
			
			return epsilon;
		}
		
		/// <summary>
		/// Set only by the IH and RHS initializers; after Init_CHS_Values it still holds whatever
		/// an earlier call left.
		/// </summary>
		public double HwTw{
			get{ return(this.hwTw);}
		}
		
		/// <summary>
		/// The limit is 72·epsilon/eta; with fy = 2.35E8 and eta = 1.2 it is 60.
		/// </summary>
		public double HwTw_lim{
			get{ return(this.hwTw_lim);}
		}
		
		public CSCheck ()
		{
		}
		
		//Internal Utility Calculation function
		//output:aUtil
		private double Calculate_Utilization(SInput_Data aInput, SCrossSectionLoad_Data aLoad){
			// Picks the interaction formula by section type and, for IH and RHS, by resistance
			// method; CHS uses one formula for both methods. Any unmatched combination returns 0,
			// which GetUtilizationFactor_forInteraction treats as no demand.
			double aUtil = 0;//Initialization for result
			
			//Calculate utilization     
			if(aInput.CS_Type == ECrossSection_Type.IH){
				if(aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode){
					aUtil = Execute_IH_MN_Interaction_Check_EC3();
				}
				else if(aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp){
					aUtil = Execute_IH_MN_Interaction_Check_SemiComp();
				}
			}//end IH
			
			if(ECrossSection_Type.RHS == aInput.CS_Type){//RHS
				if(aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode){
					aUtil = Execute_RHS_MN_Interaction_Check_EC3();
				}
				else if(aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp){
					aUtil = Execute_RHS_MN_Interaction_Check_SemiComp();
				}
			}//end RHS
			
			if(ECrossSection_Type.CHS == aInput.CS_Type){//CHS
				aUtil = Execute_CHS_MN_Interaction_Check();
			}
			
			return aUtil;			
		}//end Calculate_Utilization
		
		/// <summary>
		/// Finds the multiplier X at which the interaction utilization of X·(N, My, Mz) equals 1
		/// and returns 1/X. For example, if loads scaled by 0.8 reach utilization 1, the result is
		/// 1.25, so above 1 means the actual loads exceed the limit.
		/// </summary>
		public double GetUtilizationFactor_forInteraction(SInput_Data aInput,SCrossSectionLoad_Data aLoad){
			double uf = 0;
			
			//Scaling the N, My and Mz until the utilization converges to 1
			
			//①Determine Utilization without scaling
			double current_util = Calculate_Utilization(aInput,aLoad);
			// Growth phase: starting from 1, the factor rises by 10 % per trial until the
			// utilization passes 1; the first trial repeats the unscaled case.
			double Factor = 1.0;
			if(current_util < 1.0){//zero value or u<1
				// A zero utilization can't be scaled up to 1, so the search stops and reports 0.
				if(current_util == 0.0){//zero value
					uf = 0;
					return(uf);
				}
				else
				{//increase until u>1
					while(current_util <= 1.0){
						// Each trial scales the fields, evaluates, then divides back so the stored
						// loads stay unscaled between trials. The interaction formulas hold below
						// the axial resistance; a scaled load at or past it is over 1.
						N_Ed = N_Ed*Factor;
						My_Ed = My_Ed*Factor;
						Mz_Ed = Mz_Ed*Factor;
						current_util = Execute_Axial_Check() < 1 ? Calculate_Utilization(aInput,aLoad) : double.PositiveInfinity;
						N_Ed = N_Ed/Factor;
						My_Ed = My_Ed/Factor;
						Mz_Ed = Mz_Ed/Factor;
						// Raised after each trial, so on exit Factor is 1.1 times the factor that
						// first exceeded 1. For example, utilizations of 0.5 at 1.0, 0.8 at 1.1
						// and 1.2 at 1.21 leave Factor = 1.331 as the upper bound.
						Factor = Factor*1.1;
					}
				}
			}
			
			//②Bisection of the scaling factor until the utilization converges to 1
			double X_left = 0;
			double X_right = Factor;
			double X_diff = 1.0e-6;
			double X_mid = Factor;
			int count = 0;
			// Stops within 1e-6 of utilization 1; if the current value is already that close, the
			// loop is skipped and X_mid stays at Factor.
			while(Math.Abs(current_util-1) > X_diff){
				X_mid = 0.5*(X_left+X_right);
				N_Ed = N_Ed*X_mid;
				My_Ed = My_Ed*X_mid;
				Mz_Ed = Mz_Ed*X_mid;
				current_util = Execute_Axial_Check() < 1 ? Calculate_Utilization(aInput,aLoad) : double.PositiveInfinity;
				N_Ed = N_Ed/X_mid;
				My_Ed = My_Ed/X_mid;
				Mz_Ed = Mz_Ed/X_mid;
				// An exact hit of 1 moves neither bound, and the loop condition then ends the
				// search.
				if(current_util > 1){
					X_right = X_mid;
				}
				else if(current_util < 1){
					X_left = X_mid;
				}
				
				count++;
				// Caps the search at 1001 midpoints; the last midpoint is used even if the
				// tolerance wasn't reached.
				if(count > 1000){
					break;
				}
			}
			uf = 1.0/X_mid;
			
			return(uf);
		}//end GetUtilizationFactor_forInteraction
		
		public double ExecuteAutomated_CSCheck_ReturnUFactor(
			SInput_Data aInput, CCrossSection_Values aProfile,
			SCrossSectionLoad_Data aLoad,SCrossSectionClasses_Data aClass)
		{
			// Returns the largest of the axial, both bending, and interaction results; the
			// interaction entry is the 1/X factor from the bisection, not the interaction
			// formula's raw value.
			double uf=0;
			// Loads must be stored first because every check reads the Ed fields; each section
			// branch then sets the resistances before any ratio is taken.
			Init_CS_Load(aLoad);
			
			if(aInput.CS_Type == ECrossSection_Type.IH){
				Init_IH_Values(aInput,aProfile,aClass,aLoad);
				double nn = Execute_Axial_Check();
				double mn_y = Execute_strongAxis_Bending_Check();
				double mn_z = Execute_weakAxis_Bending_Check();
				double mn = GetUtilizationFactor_forInteraction(aInput,aLoad);
				uf = Math.Max(Math.Max(nn,mn_y),Math.Max(mn_z,mn));
			}
			if(ECrossSection_Type.RHS == aInput.CS_Type){
				Init_RHS_Values(aInput,aProfile,aClass,aLoad);
				double nn = Execute_Axial_Check();
				double mn_y = Execute_strongAxis_Bending_Check();
				double mn_z = Execute_weakAxis_Bending_Check();
				double mn = GetUtilizationFactor_forInteraction(aInput,aLoad);
				uf = Math.Max(Math.Max(nn,mn_y),Math.Max(mn_z,mn));
			}
			if(ECrossSection_Type.CHS == aInput.CS_Type){
				Init_CHS_Values(aInput,aProfile,aClass,aLoad);
				double nn = Execute_Axial_Check();
				double mn_y = Execute_strongAxis_Bending_Check();
				double mn_z = Execute_weakAxis_Bending_Check();
				double mn = GetUtilizationFactor_forInteraction(aInput,aLoad);
				uf = Math.Max(Math.Max(nn,mn_y),Math.Max(mn_z,mn));
			}
			
			return(uf);
		}//end ExecuteAutomated_CSCheck_ReturnUFactor
		
		public double ExecuteAutomated_CSCheck_ReturnUtil(
			SInput_Data aInput, CCrossSection_Values aProfile, 
			SCrossSectionLoad_Data aLoad, SCrossSectionClasses_Data aClass)
		{
			// Same sequence as ExecuteAutomated_CSCheck_ReturnUFactor, but the interaction term is
			// the formula's value at the actual loads with no scaling; an unmatched section type
			// returns 0.
			double u_recording = 0;
			Init_CS_Load(aLoad);
			
			//Caluculate section resistance
			if(aInput.CS_Type == ECrossSection_Type.IH){
				Init_IH_Values(aInput, aProfile, aClass, aLoad);
				double u_Axial = Execute_Axial_Check();
				double u_strongAxis = Execute_strongAxis_Bending_Check();
				double u_weakAxis = Execute_weakAxis_Bending_Check();
				double u_Interaction = Calculate_Utilization(aInput,aLoad);
				u_recording = Math.Max(Math.Max(u_Axial,u_strongAxis),Math.Max(u_weakAxis,u_Interaction));
			}
			if(ECrossSection_Type.RHS == aInput.CS_Type){
				Init_RHS_Values(aInput, aProfile, aClass, aLoad);
				double u_Axial = Execute_Axial_Check();
				double u_strongAxis = Execute_strongAxis_Bending_Check();
				double u_weakAxis = Execute_weakAxis_Bending_Check();
				double u_Interaction = Calculate_Utilization(aInput,aLoad);
				u_recording = Math.Max(Math.Max(u_Axial,u_strongAxis),Math.Max(u_weakAxis,u_Interaction));
			}
			if(ECrossSection_Type.CHS == aInput.CS_Type){
				Init_CHS_Values(aInput, aProfile, aClass, aLoad);
				double u_Axial = Execute_Axial_Check();
				double u_strongAxis = Execute_strongAxis_Bending_Check();
				double u_weakAxis = Execute_weakAxis_Bending_Check();
				double u_Interaction = Calculate_Utilization(aInput,aLoad);
				u_recording = Math.Max(Math.Max(u_Axial,u_strongAxis),Math.Max(u_weakAxis,u_Interaction));
			}
			
			return(u_recording);			
		}//end ExecuteAutomated_CSCheck_ReturnUtil
		
		//Setting for I-section
		public void Init_IH_Values(SInput_Data aInput, CCrossSection_Values aProfile, SCrossSectionClasses_Data aClass,SCrossSectionLoad_Data aLoad)
		{
			this.gammaM0 = aInput.gamma_M0;
			
			double IH_Height = aInput.IH_Height;
			double IH_Width = aInput.IH_Width;
			double IH_Tweb = aInput.IH_Tweb;
			double IH_Tflange = aInput.IH_Tflange;
			double IH_Radius = aInput.IH_Radius;
			
			t_web = aInput.IH_Tweb;
			t_flange = aInput.IH_Tflange;
			// First moment of half the section about y, taken as half the plastic modulus.
			this.Sy = 0.5 * aProfile.W_y_pl;			
			// First moment about z of the flange halves on one side: area 2·(W/2)·tf times lever
			// arm W/4.
			this.Sz = 0.5*IH_Width * (2.0*IH_Tflange)*0.25*IH_Width;
			
			double eta;
			// eta is 1.2 up to fy = 4.6E8 and 1.0 above; it scales the slenderness limit and the
			// non-rolled shear area.
			if(aInput.f_yield <= 4.6e8){
				eta = 1.2;
			}else{
				eta = 1.0;
			}
			hwTw_lim = (72.0*CalculateEpsilon(aInput.f_yield))/eta;
			// Clear web depth between the flanges divided by web thickness, with root radii
			// ignored.
			this.hwTw = ((IH_Height - 2.0*IH_Tflange)/IH_Tweb);
			// The governing class is the higher (worse) of the web and flange classes.
			this.csClass = Math.Max(aClass.Class_web,aClass.Class_flange);//class
			this.area = aProfile.Area;
			if(aInput.IH_finish == EIH_finishing.rolled){
				// Rolled shear area: gross area less both flanges, plus a strip of one flange
				// thickness across the web and both root radii.
				this.Av_z = (area - 2.0*IH_Width*IH_Tflange + (IH_Tweb + 2.0*IH_Radius)*IH_Tflange);
			}
			else{
				this.Av_z = eta*(IH_Height - 2.0*IH_Tflange)*IH_Tweb;
			}
			this.Av_y = 2.0*IH_Width*IH_Tflange;
			this.A_web = IH_Tweb * (IH_Height - 2.0*IH_Tflange);
			this.A_flange = 2.0*IH_Width*IH_Tflange;
			this.Wy_el = aProfile.W_y_el;
			this.Wz_el = aProfile.W_z_el;
			this.Wy_pl = aProfile.W_y_pl;
			this.Wz_pl = aProfile.W_z_pl;
			this.I_yy = aProfile.Iyy;
			this.I_zz = aProfile.Izz;
			this.S_flange = IH_Width*IH_Tflange*(IH_Height - IH_Tflange);
			this.fy = aInput.f_yield;
			this.vz_pl_Rd = (this.Av_z*this.fy)/(this.gammaM0 * Math.Sqrt(3));
			this.vy_pl_Rd = (this.Av_y * this.fy)/(this.gammaM0 *Math.Sqrt(3));
						
			CS_Resistance_Values rk = new CS_Resistance_Values();
			// If the method matches neither branch, rk keeps its default zeros and every Rd
			// resistance becomes 0.
			if(aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode){
				rk = CSRes_EC3.Calculate_CrossSectionResistance(aInput,aProfile,aClass,aLoad);
			}
			else if(aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp){
				rk = CSRes_SemiComp.Calculate_CrossSectionResistance(aInput,aProfile,aClass);
			}
			// Characteristic moments are kept for the My_Rk and Mz_Rk properties; design values
			// divide by gammaM0.
			this.N_Rd = rk.N_Rk/this.gammaM0;
			this.my_Rk = rk.My_Rk;
			this.mz_Rk = rk.Mz_Rk;
			this.My_Rd = rk.My_Rk/this.gammaM0;
			this.Mz_Rd = rk.Mz_Rk/this.gammaM0;
			
		}//end Init. IH values
		
		public void Init_RHS_Values(SInput_Data aInput, CCrossSection_Values aProfile, SCrossSectionClasses_Data aClass,SCrossSectionLoad_Data aLoad)
		{
			this.gammaM0 = aInput.gamma_M0;
			
			double RHS_Height = aInput.RHS_Height;
			double RHS_Width = aInput.RHS_Width;
			double RHS_T = aInput.RHS_T;
			
			this.t_RHS = aInput.RHS_T;
			double eta;
			if(aInput.f_yield <= 4.6e8){
				eta = 1.2;
			}else{
				eta = 1.0;
			}
			this.hwTw_lim = (72.0*CalculateEpsilon(aInput.f_yield))/eta;
			this.hwTw = ((RHS_Height - 2.0*RHS_T)/RHS_T);
			this.csClass = Math.Max(aClass.Class_web,aClass.Class_flange);//class
			this.area = aProfile.Area;
			// Share of the area outside two width-strips of wall, capped at 0.5; alpha_f does the
			// same with height-strips for the weak axis.
			this.alpha_w = Math.Min(((this.area)-2.0*(RHS_Width)*(RHS_T))/(this.area),0.5);
			this.alpha_f = Math.Min(((this.area)-2.0*(RHS_Height)*(RHS_T))/(this.area),0.5);
			if(aInput.RHS_finish == ERHS_finishing.welded){
				// Welded sections: the z shear area is both webs' clear depth times eta, and the
				// rest of the area resists shear along y.
				this.Av_z = eta*(RHS_Height - 2.0*RHS_T)*2.0*RHS_T;
				this.Av_y = this.area - (RHS_Height - 2.0*RHS_T)*2.0*RHS_T;
			}//end welded
			else{
				// Otherwise the area is split in proportion to the side lengths; for example,
				// height 200 and width 100 give Av_z = 2A/3 and Av_y = A/3.
				this.Av_z = this.area*RHS_Height/(RHS_Width+RHS_Height);
				this.Av_y = this.area*RHS_Width/(RHS_Width+RHS_Height);
			}//end seamless
			
			//parameter<CalculationProcess>
			this.Sy = 0.5 * aProfile.W_y_pl;
			this.Sz = 0.5 * aProfile.W_z_pl;
			this.Wy_el = aProfile.W_y_el;
			this.Wz_el = aProfile.W_z_el;
			this.Wy_pl = aProfile.W_y_pl;
			this.Wz_pl = aProfile.W_z_pl;
			this.I_yy = aProfile.Iyy;
			this.I_zz = aProfile.Izz;
			this.fy = aInput.f_yield;
			this.vz_pl_Rd = (this.Av_z*this.fy)/(this.gammaM0 * Math.Sqrt(3));
			this.vy_pl_Rd = (this.Av_y * this.fy)/(this.gammaM0 * Math.Sqrt(3));
			
			//Resistance_Value
			CS_Resistance_Values rk = new CS_Resistance_Values();
			if(aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode){
				rk = CSRes_EC3.Calculate_CrossSectionResistance(aInput,aProfile,aClass,aLoad);
			}
			else if(aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp){
				rk = CSRes_SemiComp.Calculate_CrossSectionResistance(aInput,aProfile,aClass);
			}
			this.N_Rd = rk.N_Rk/this.gammaM0;
			this.my_Rk = rk.My_Rk;
			this.mz_Rk = rk.Mz_Rk;
			this.My_Rd = rk.My_Rk/this.gammaM0;
			this.Mz_Rd = rk.Mz_Rk/this.gammaM0;
		}//end RHS init
		
		public void Init_CHS_Values(SInput_Data aInput, CCrossSection_Values aProfile, SCrossSectionClasses_Data aClass,SCrossSectionLoad_Data aLoad)
		{
			//safety factor
			this.gammaM0 = aInput.gamma_M0;
			
			// Only the web class governs a circular section; the slenderness fields stay as
			// earlier calls left them.
			this.csClass = aClass.Class_web;
			this.area = aProfile.Area;
			
			// Shear area of a circular hollow section, 2A/pi, used for both directions.
			this.Av_z = 2.0*this.area/pi;
			this.Av_y = 2.0*this.area/pi;
			this.Wy_el = aProfile.W_y_el;
			this.Wz_el = aProfile.W_z_el;
			this.Wy_pl = aProfile.W_y_pl;
			this.Wz_pl = aProfile.W_z_pl;
			this.I_yy = aProfile.Iyy;
			this.I_zz = aProfile.Izz;
			this.D_CHS = aInput.CHS_D;
			this.Sy = 0.5 * aProfile.W_y_pl;
			this.Sz = 0.5 * aProfile.W_z_pl;
			this.fy = aInput.f_yield;
			this.vz_pl_Rd = (this.Av_z*this.fy)/(this.gammaM0 * Math.Sqrt(3));
			this.vy_pl_Rd = (this.Av_y * this.fy)/(this.gammaM0 * Math.Sqrt(3));
			
			CS_Resistance_Values rk = new CS_Resistance_Values();
			if(aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode){
				rk = CSRes_EC3.Calculate_CrossSectionResistance(aInput,aProfile,aClass,aLoad);
			}
			else if(aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp){
				rk = CSRes_SemiComp.Calculate_CrossSectionResistance(aInput,aProfile,aClass);
			}
			this.N_Rd = rk.N_Rk/this.gammaM0;
			this.my_Rk = rk.My_Rk;
			this.mz_Rk = rk.Mz_Rk;
			this.My_Rd = rk.My_Rk/this.gammaM0;
			this.Mz_Rd = rk.Mz_Rk/this.gammaM0;
		}//end CHS
		
		//Set internal Force data
		public void Init_CS_Load(SCrossSectionLoad_Data aLoad){
			// Only magnitudes are stored, so every check ignores the sign of the load.
			this.N_Ed = Math.Abs(aLoad.N_Ed);
			this.My_Ed = Math.Abs(aLoad.My_Ed);
			this.Mz_Ed = Math.Abs(aLoad.Mz_Ed);
			this.Vz_Ed = Math.Abs(aLoad.Vz_Ed);
			this.Vy_Ed = Math.Abs(aLoad.Vy_Ed);
		}
		
		//Internal Force utilization Check for output
		public double Execute_Axial_Check(){
			double u = 0;
			// Each simple check is demand over design resistance; a resistance of 0 makes the
			// double division return infinity or NaN.
			u = Math.Abs(N_Ed)/this.N_Rd;
			return(u);
		}
		
		public double Execute_strongAxis_Bending_Check(){
			double u = 0;
			u = Math.Abs(My_Ed)/this.My_Rd;
			return(u);
		}
		
		public double Execute_weakAxis_Bending_Check(){
			double u = 0;
			u = Math.Abs(Mz_Ed)/this.Mz_Rd;
			return(u);
		}
		
		public double Execute_zplane_plast_Shear_Check(){
			double u = 0;
			u = Math.Abs(Vz_Ed)/this.vz_pl_Rd;
			return(u);
		}
		
		public double Execute_yplane_plast_Shear_Check(){
			double u = 0;
			u = Math.Abs(Vy_Ed)/this.vy_pl_Rd;
			return(u);
		}
		
		public double Execute_IH_zplane_elast_Shear_Check(){
			double u = 0;
			// Elastic shear stress V·S/(I·t) is compared with the shear yield stress
			// fy/(sqrt(3)·gammaM0).
			double S = Math.Abs(Vz_Ed)*Sy/(I_yy*t_web);
			u = S*Math.Sqrt(3)*gammaM0/fy;
			return u;
		}
		
		public double Execute_IH_yplane_elast_Shear_Check(){
			double u = 0;
			// Weak-axis shear is carried by both flanges, so the thickness term is 2·t_flange.
			double S = Math.Abs(Vy_Ed)*Sz/(I_zz*2.0*t_flange);
			u = S*Math.Sqrt(3.0)*gammaM0/fy;
			return u;
		}
		
		public double Execute_RHS_zplane_elast_Shear_Check(){
			double u = 0;
			double S = Math.Abs(Vz_Ed)*Sy/(I_yy*2.0*t_RHS);
			u = S*Math.Sqrt(3.0)*gammaM0/fy;
			return u;
		}
		
		public double Execute_RHS_yplane_elast_Shear_Check(){
			double u = 0;
			double S = Math.Abs(Vy_Ed)*Sz/(I_zz*2.0*t_RHS);
			u = S*Math.Sqrt(3.0)*gammaM0/fy;
			return u;
		}
		
		public double Execute_CHS_zplane_elast_Shear_Check(){
			double u = 0;
			double S = Math.Abs(Vz_Ed)*Sy/(I_yy*2.0*D_CHS);
			u = S*Math.Sqrt(3.0)*gammaM0/fy;
			return u;
		}
		
		public double Execute_CHS_yplane_elast_Shear_Check(){
			double u = 0;
			double S = Math.Abs(Vy_Ed)*Sz/(I_zz*2.0*D_CHS);
			u = S*Math.Sqrt(3.0)*gammaM0/fy;
			return u;
		}
		
		public double Execute_IH_MN_Interaction_Check_EC3(){
			double u = 0;
			
			// Classes 1 and 2 use reduced plastic moments, classes 3 and 4 use a linear sum, and
			// any other class value returns 0.
			if(csClass == 1 | csClass == 2){
				double MNz_Rd,MNy_Rd;
				// Web fraction of the area, capped at 0.5.
				double alpha = Math.Min((area - A_flange)/area,0.5);
				double n = Math.Abs(N_Ed)/N_Rd;
				// The strong-axis moment is reduced only when n exceeds 0.25 or N exceeds half the
				// web's plastic axial resistance. For example, n = 0.4 and alpha = 0.4 give MNy_Rd
				// = My_Rd·0.6/0.8 = 0.75·My_Rd.
				if(n > 0.25 | Math.Abs(N_Ed) > (0.5*A_web*fy/gammaM0)){
					MNy_Rd = Math.Min((My_Rd*(1.0-n)/(1.0-0.5*alpha)),My_Rd);
				}
				else{
					MNy_Rd = My_Rd;
				}
				// The weak-axis moment is reduced only once n passes alpha; at n = 0.4 and alpha =
				// 0.4 it stays Mz_Rd.
				if(n > alpha){
					MNz_Rd = Mz_Rd*(1.0 - Math.Pow(((n - alpha)/(1-alpha)),2.0));
				}
				else{
					MNz_Rd = Mz_Rd;
				}
				
				// The exponent is 2 for My and max(5n, 1) for Mz; for example, n = 0.4 gives 2 for
				// both.
				u = Math.Pow(Math.Abs(My_Ed)/MNy_Rd,2.0) + Math.Pow(Math.Abs(Mz_Ed)/MNz_Rd,Math.Max(5.0*n,1.0));
			}//end class 1 2
			
			else if(csClass == 3 | csClass == 4){
				u = Math.Abs(N_Ed/N_Rd) + Math.Abs(My_Ed/My_Rd) + Math.Abs(Mz_Ed/Mz_Rd);
			}//end class 3 4
			return(u);
		}//end Execute_EC3_IH_MN_InteractionCheck
		
		public double Execute_RHS_MN_Interaction_Check_EC3(){
			double u = 0;
			
			double n = Math.Abs(N_Ed)/N_Rd;
			if(csClass == 1 | csClass == 2){
				double MNy_Rd = Math.Min(My_Rd*(1-n)/(1-0.5*alpha_w),My_Rd);
				double MNz_Rd = Math.Min(Mz_Rd*(1-n)/(1-0.5*alpha_f),Mz_Rd);
				// Biaxial exponent 1.66/(1 - 1.13n²), capped at 6: n = 0 gives 1.66 and n = 0.5
				// gives about 2.31. Once 1.13n² reaches 1, the division gives infinity and the cap
				// of 6 applies.
				double beta = Math.Min(1.66/Math.Max(1.0 - 1.13*Math.Pow(Math.Abs(N_Ed/N_Rd),2.0),0),6.0); 
				u = Math.Pow(My_Ed/MNy_Rd,beta)+Math.Pow(Mz_Ed/MNz_Rd,beta);
			}
			else if(csClass == 3){
				u = Math.Abs(N_Ed/N_Rd) + Math.Abs(My_Ed/My_Rd) + Math.Abs(Mz_Ed/Mz_Rd);
			}//end class 3
			else if(csClass == 4){
				u = Math.Abs(N_Ed/N_Rd) + Math.Abs(My_Ed/My_Rd) + Math.Abs(Mz_Ed/Mz_Rd);
			}//end class 4
			return(u);
		}//end executa rhs mn
		
		public double Execute_CHS_MN_Interaction_Check(){
			double u = 0;
			
			if(csClass == 1|csClass == 2){
				
				double n = Math.Abs(N_Ed)/N_Rd;
				// Both moments shrink by the factor 1 - n^1.7; for example, n = 0.5 leaves about
				// 0.69 of the resistance.
				double mny = My_Rd*(1.0-Math.Pow(n,1.7));
				double mnz = Mz_Rd*(1.0-Math.Pow(n,1.7));
				u = Math.Pow(My_Ed/mny,2.0)+Math.Pow(Mz_Ed/mnz,2.0);
			}
			else if(csClass == 3){
				
				// Classes 3 and 4 use the elastic stress from the axial force plus the resultant
				// moment over Wy_el, compared with fy/gammaM0. For example, My = 3 and Mz = 4 give
				// a resultant of 5.
				double mn = Math.Sqrt(My_Ed*My_Ed + Mz_Ed*Mz_Ed);
				double util = Math.Abs(N_Ed/area) + Math.Abs(mn/Wy_el);
				u = gammaM0*util/fy;
			}//end class 3
			else if(csClass == 4){
				double mn = Math.Sqrt(My_Ed*My_Ed + Mz_Ed*Mz_Ed);
				double util = Math.Abs(N_Ed/area) + Math.Abs(mn/Wy_el);
				u = gammaM0*util/fy;
			}//end class 4
			
			return(u);
		}//end interaction check for CHS
		
		public double Execute_IH_MN_Interaction_Check_SemiComp(){
			// Every branch assigns u, so the starting value 1 is never returned.
			double u = 1;
			
			double n = Math.Abs(N_Ed)/N_Rd;
			if(csClass == 1 | csClass == 2){
				double MNz_Rd, MNy_Rd;
				double alpha = Math.Min((area - A_flange)/area,0.5);
				if(Math.Abs(N_Ed) > 0.25*N_Rd | Math.Abs(N_Ed) > (0.5*A_web*fy/gammaM0)){
					MNy_Rd = Math.Min(My_Rd*(1.0-n)/(1.0-0.5*alpha),My_Rd);
				}
				else{
					MNy_Rd = My_Rd;
				}
				
				if(n > alpha){
					MNz_Rd = Mz_Rd*(1.0-Math.Pow((n-alpha)/(1.0-alpha),2.0));
				}
				else{
					MNz_Rd = Mz_Rd;
				}
				u = Math.Pow(Math.Abs(My_Ed)/MNy_Rd,2.0) + Math.Pow(Math.Abs(Mz_Ed)/MNz_Rd,Math.Max(5.0*n,1.0));
			}//end if class 1&2
			else if(csClass == 3){
				double MNy_Rd, MNz_Rd;
				// Unlike the EC3 version, class 3 keeps the exponent form with reductions 1 - n on
				// My and 1 - n² on Mz; for example, n = 0.3 gives 0.7·My_Rd and 0.91·Mz_Rd.
				MNy_Rd = My_Rd*(1.0-n);
				MNz_Rd = Mz_Rd*(1.0-n*n);
				u = Math.Pow(Math.Abs(My_Ed)/MNy_Rd,2.0) + Math.Pow(Math.Abs(Mz_Ed)/MNz_Rd,Math.Max(1,5*n));
			}//end if class 3
			else {
				// Class 4 and any other class value fall back to the linear sum.
				u = Math.Abs(N_Ed/N_Rd) + Math.Abs(My_Ed/My_Rd) + Math.Abs(Mz_Ed/Mz_Rd);
			}
			
			return(u);
			
		}//end interaction check for IH section with Semicomp
		
		public double Execute_RHS_MN_Interaction_Check_SemiComp(){
			double u = 1;
			
			double n = Math.Abs(N_Ed)/N_Rd;
			
			if((csClass == 1) |(csClass == 2)){
				double MNy_Rd = Math.Min((My_Rd*(1.0 - n)/(1.0 - 0.5*alpha_w)),My_Rd);
				double MNz_Rd = Math.Min((Mz_Rd*(1.0 - n)/(1.0 - 0.5*alpha_f)),Mz_Rd);
				double beta = Math.Min(1.66/Math.Max(1.0 - 1.13*n*n,0),6.0);
				u = Math.Pow((Math.Abs(My_Ed)/MNy_Rd),beta) + Math.Pow((Math.Abs(Mz_Ed)/MNz_Rd),beta);
			}//end if class 1&2
			else if(csClass == 3){
				// Class 3 reduces both moments linearly by 1 - n, without the alpha terms, and
				// keeps the class 1/2 exponent.
				double MNy_Rd = My_Rd*(1.0-n);
				double MNz_Rd = Mz_Rd*(1.0-n);
				double beta = Math.Min(1.66/Math.Max(1.0 - 1.13*n*n,0),6.0);
				u = Math.Pow((Math.Abs(My_Ed)/MNy_Rd),beta) + Math.Pow((Math.Abs(Mz_Ed)/MNz_Rd),beta);
			}//end if class 3
			else{
				// Class 4 and any other class value use the linear sum.
				u = Math.Abs(N_Ed/N_Rd) + Math.Abs(My_Ed/My_Rd) + Math.Abs(Mz_Ed/Mz_Rd);
			}
			
			return(u);
		}
	}//end class
}//end namespace
