using System;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;
namespace SemiCompLib.Processing
{
	//----------------------------------------------------------------------------------------------------//
	// DATACLASS: Auxiliary Values for method 2																//
	//----------------------------------------------------------------------------------------------------//
	/// <summary>
	///  Holds the equivalent uniform moment factors for method 2.
	/// </summary>
	public struct Method2_Auxiliary_Values
	{
		/// <summary>
		///  Returns Cmy.
		/// </summary>
		public double Cmy {get{return cmy;}}
		/// <summary>
		///  Returns Cmz.
		/// </summary>
		public double Cmz {get{return cmz;}}
		/// <summary>
		///  Returns CmLT.
		/// </summary>
		public double CmLT {get{return cmlt;}}
		#region Private Fields

		private double cmy, cmz, cmlt;

		#endregion
		#region Methods

		/// <summary>
		/// Stores the three factors as given; setting them again overwrites all three.
		/// </summary>
		public void SetValues(double aCmy, double aCmz, double aCmLT)
		{
			this.cmlt = aCmLT;
			this.cmy = aCmy;
			this.cmz = aCmz;
		}
		#endregion
	}

	//######################################################################################################
	//												\\//
	//												//\\
	//######################################################################################################


	//----------------------------------------------------------------------------------------------------//
	// CLASS: Calculates the auxiliary values for method B (Annex B of DIN EN 1993-1-1)						//
	//----------------------------------------------------------------------------------------------------//
	/// <summary>
	///  This class will calcualte the values you can gather using it's methods, after you've initialised the object of this calss using Method_B and SInput_Data.
	/// </summary>
	public class Method_B
	{
		#region Private Fields
		/// <summary>
		/// NfHelper holds the magnitude of N_Ed, so tension and compression give the same
		/// interaction factors.
		/// </summary>
		private double k_yyField, k_zzField, k_yzField, k_zyField, NfHelper;
		private Method2_Auxiliary_Values ValuesField = new Method2_Auxiliary_Values();
		private SSystem_Data SystemData = new SSystem_Data();
		private SInput_Data InputData = new SInput_Data();
		#endregion
		#region Construction

		/// <summary>
		///  This is the constructor for the main class to generate initial fields. This constructor builds the interaction-factors k_ij and the 
		///  equivalent uniform moment factors Cmy, Cmz, CmLT from the input data, the cross section values and the system data.
		/// </summary>
		public Method_B(SInput_Data aInput,CCrossSection_Values aValue, SSystem_Data aSystem)
		{
			//Initialisierung S-Systemdaten
			this.SystemData = aSystem; 
			this.InputData = aInput;

			// The sign of the axial force is dropped here; every k formula below uses only this
			// magnitude.
			NfHelper = Math.Abs(aInput.N_Ed);
			Statics CSForcesHelper = new Statics();
			//Übernimmt erste Bestimmung internen Schnittgrößen für den Init
			CSForcesHelper.SetSystemProperties(aInput,aValue);
			double MyHelper; //Helper
			double MayHelper;
			double MzHelper;

			//MyHelper Berechnung-----------------------------
			SCrossSectionLoad_Data Part1_CSData = CSForcesHelper.objCalculate_CSForces(0);
			MyHelper = Part1_CSData.My_Ed;

			// Übergibt MayHelper-Berechnung für MmaxyLT
			SCrossSectionLoad_Data Part1_1_CSData = CSForcesHelper.objCalculate_CSForces(0.5*aInput.L_System);
			MayHelper = Part1_1_CSData.My_Ed;

			// Übergibt MzHelper-Berechnung für MmaxyLT
			SCrossSectionLoad_Data Part2_CSData = CSForcesHelper.objCalculate_CSForces(aInput.L_System);
			MzHelper = Part2_CSData.My_Ed;

			// Load type follows the z-loads: any q_z_Ed makes it distributed, only P_z_Ed makes it
			// a point load, neither leaves only end moments.
			Load_Type Load_Type_H=Load_Type.distributed_load;
			if (aInput.q_z_Ed == 0 && aInput.P_z_Ed != 0)
			{ Load_Type_H = Load_Type.point_load;}
			else if (aInput.q_z_Ed == 0 && aInput.P_z_Ed == 0)
			{ Load_Type_H = Load_Type.linear_moment;}
			double Cmy=kfetch_Cmzz(MyHelper,MzHelper,MayHelper,Load_Type_H);
			
			// Maximum values over all segments
			double maxCmz = 0;
			double maxCmLT =0;

			// With no intermediate restraints the member is one span, so the Mz moments at 0, L/2
			// and L give CmLT directly.
			if(aInput.N_restr == 0)
			{
				Load_Type Load_Type_My_Ed;
				if ( aInput.q_y_Ed == 0 ) // Variation 1
				{
					if ( aInput.P_y_Ed == 0 ) // Variation 1.2
					{
						Load_Type_My_Ed = Load_Type.linear_moment;
					}
					else // Variation 1.1
					{
						Load_Type_My_Ed = Load_Type.point_load;
					}
				}
				else // Variation 2
				{
					Load_Type_My_Ed = Load_Type.distributed_load;
				}
				
				// Mz-Werte am Anfang, in der Mitte und am Ende
				SCrossSectionLoad_Data Part1Old_CSData = CSForcesHelper.objCalculate_CSForces(0);
				MyHelper = Part1Old_CSData.Mz_Ed;
				SCrossSectionLoad_Data Part1_1Old_CSData = CSForcesHelper.objCalculate_CSForces(0.5*aInput.L_System);
				MayHelper = Part1_1Old_CSData.Mz_Ed;

				SCrossSectionLoad_Data Part2Old_CSData = CSForcesHelper.objCalculate_CSForces(aInput.L_System);
				MzHelper = Part2Old_CSData.Mz_Ed;

				maxCmz=kfetch_Cmzz(MyHelper,MzHelper,MayHelper,Load_Type_My_Ed);
				maxCmLT = Cmy;
			}
			else
			{
				// --------------------------------------------
				// Zwischenschritt:
				// Läuft Schleife zum abschnitt und der restraints ab und kommt hieraus auf Cmzy bzw. Cmyz
				for (int l = 0; l <= aInput.N_restr; l++)
				{
					// Setzen temporärer Felder
					double segmentCmz = 0;
					double segmentCmLT = 0;

					// Anzahl der Abschnitte: restraints+1
					int N_Abschnitt;
					// N_restr restraints split the member into N_restr + 1 segments; the loop runs
					// l from 0 to N_restr, once per segment.
					N_Abschnitt = aInput.N_restr + 1; 
                    // Each segment is taken as Lcr_z long, so segment l spans Lcr_z * l to Lcr_z *
                    // (l + 1); for example, Lcr_z = 2 and l = 1 give 2, 4 and a midpoint of 3.
                    double L_reduced = aSystem.Lcr_z;
					// Momente am Anfang, am Ende und in der Mitte des Abschnitts
					SCrossSectionLoad_Data Part1Another_CSData = CSForcesHelper.objCalculate_CSForces(L_reduced * l);
					double My_Ed1 = Part1Another_CSData.My_Ed;
					SCrossSectionLoad_Data Part2Another_CSData = CSForcesHelper.objCalculate_CSForces(L_reduced * (l + 1));
					double My_Ed2 = Part2Another_CSData.My_Ed;
					
					SCrossSectionLoad_Data Part1_2Another_CSData = CSForcesHelper.objCalculate_CSForces(L_reduced * (l + 0.5));
					double My_Ed3 = Part1_2Another_CSData.My_Ed;
					

					SCrossSectionLoad_Data Part1Another1_CSData = CSForcesHelper.objCalculate_CSForces(L_reduced * l);
					double Mz_Ed1 = Part1Another1_CSData.Mz_Ed;
					SCrossSectionLoad_Data Part2Another1_CSData = CSForcesHelper.objCalculate_CSForces(L_reduced * (l + 1));
					double Mz_Ed2 = Part2Another1_CSData.Mz_Ed;
					double Mz_Ed3 = CSForcesHelper.objCalculate_CSForces(L_reduced * (l + 0.5)).Mz_Ed;
					// With an even segment count no segment lies in the exact middle, so point
					// loads are not checked and a q of zero is treated as end moments only.
					if (N_Abschnitt % 2 == 0)
					{
						Load_Type Load_Type_q_ymyz;
						if (aInput.q_y_Ed == 0) // Variation 1
						{Load_Type_q_ymyz = Load_Type.linear_moment;}else{Load_Type_q_ymyz = Load_Type.distributed_load;}
						Load_Type Load_Type_q_zmyz;
						if (aInput.q_z_Ed == 0) // Variation 1
						{Load_Type_q_zmyz = Load_Type.linear_moment;}else{Load_Type_q_zmyz = Load_Type.distributed_load;}
						segmentCmz=kfetch_Cmzz(Mz_Ed1, Mz_Ed2, Mz_Ed3, Load_Type_q_ymyz);
						segmentCmLT = kfetch_Cmzz(My_Ed1, My_Ed2, My_Ed3, Load_Type_q_zmyz);
						// --------------------------------------------
					}
                    else
                    {
                        // True only when l = N_restr / 2, the middle segment of an odd count; for
                        // example, N_restr = 2 picks l = 1. Only that segment treats a point load
                        // as such.
                        if (l == (aInput.N_restr-l))
                        {
                            Load_Type Load_Type_q_ymyz ;
                            if (aInput.q_y_Ed == 0)                                 // VARIATION 1 
                            {
                                if (aInput.P_y_Ed == 0)                              // VARIATION 1.2
                                {
                                    Load_Type_q_ymyz = Load_Type.linear_moment;
                                }
                                else                                                   // VARIATION 1.1
                                {
                                    Load_Type_q_ymyz = Load_Type.point_load;
                                }
                            }
                            else                                                    // VARIATION 2
                            {
                                Load_Type_q_ymyz = Load_Type.distributed_load;
                            }

                            Load_Type Load_Type_q_zmyz;
                            if (aInput.q_z_Ed == 0)                                 // VARIATION 1 
                            {
                                if (aInput.P_z_Ed == 0)                              // VARIATION 1.2
                                {
                                    Load_Type_q_zmyz = Load_Type.linear_moment;
                                }
                                else                                                   // VARIATION 1.1
                                {
                                    Load_Type_q_zmyz = Load_Type.point_load;
                                }
                            }
                            else                                                    // VARIATION 2
                            {
                                Load_Type_q_zmyz = Load_Type.distributed_load;
                            }

                            segmentCmz = kfetch_Cmzz(Mz_Ed1, Mz_Ed2, Mz_Ed3, Load_Type_q_ymyz);
                            segmentCmLT = kfetch_Cmzz(My_Ed1, My_Ed2, My_Ed3, Load_Type_q_zmyz);
                        }
                        else
                        {
                            Load_Type Load_Type_q_ymyz;
                            if (aInput.q_y_Ed == 0)                                 // VARIATION 1 
                            {
                                Load_Type_q_ymyz = Load_Type.linear_moment;
 
                            }
                            else                                                    // VARIATION 2
                            {
                                Load_Type_q_ymyz = Load_Type.distributed_load;
                            }

                            Load_Type Load_Type_q_zmyz;
                            if (aInput.q_z_Ed == 0) // Variation 1
                            { Load_Type_q_zmyz = Load_Type.linear_moment; }
                            else { Load_Type_q_zmyz = Load_Type.distributed_load; }
                            segmentCmz = kfetch_Cmzz(Mz_Ed1, Mz_Ed2, Mz_Ed3, Load_Type_q_ymyz);
                            segmentCmLT = kfetch_Cmzz(My_Ed1, My_Ed2, My_Ed3, Load_Type_q_zmyz);
                        }
                    }

					// Erneuter Check auf Maximumswerte

					#region Check against max. values
					if (segmentCmz > maxCmz) { maxCmz = segmentCmz; }
					if (segmentCmLT > maxCmLT) { maxCmLT = segmentCmLT; }
					#endregion
				}
			}
			double Cmz = maxCmz;						// Übergabe der Maximumswerte
			double CmLT = maxCmLT;						// Übergabe der Maximumswerte

			// Ende Zwischenschritt -------------------------
			// Haupt-If 
			int value1=aSystem.MemberClass;
			if(value1==1 || value1==2){
				kfk_yy(Cmy);
				kfk_yz(Cmz);
				kfk_zy(Cmy,CmLT);
				kfk_zz(Cmz);
			}
			// Class 3 and 4 sections pick the formula set from CS_Res_Method; any other value leaves
			// all k factors at 0.
			if(value1==3 || value1==4){
				// Option Abfrage
				ECrossSection_Res_Method value=aInput.CS_Res_Method;
				#region Resultant Method Switch
				if(value==ECrossSection_Res_Method.Eurocode)
				{
					kfk_yyy(Cmy);
					kfk_yzz(Cmz);
					kfk_zyy(Cmy,CmLT);
					kfk_zzz(Cmz);
				}
				if(value==ECrossSection_Res_Method.Semicomp)
				{
					kfk_yy(Cmy);
					kfk_yz(Cmz);
					kfk_zy(Cmy,CmLT);
					kfk_zz(Cmz);
				}
				#endregion
			}
			#region Zero factors
				// no bending moment My
				if(aSystem.My_Ed==0)
				{
					k_yyField = 0;
					k_zyField = 0;
				}
				// no bending moment Mz
				if(aSystem.Mz_Ed==0)
				{
					k_zzField	= 0;											
					k_yzField	= 0;
				}

				// Stores the equivalent uniform moment factors
				ValuesField.SetValues(Cmy,Cmz,CmLT);
			#endregion
		}
		#endregion
		#region Access
		/// <summary>
		///  Get-Method for Method2_Auxiliary_Values field.
		/// </summary>
		/// <returns>Enables access to the equivalent uniform moment factors Cmy, Cmz and CmLT.
		/// </returns>
		public Method2_Auxiliary_Values All_Values { get { return ValuesField;}}
		/// <summary>
		///  Get-Method for kyy field.
		/// </summary>
		/// <returns>Enables access to k_yy in-/as well as generated.
		/// </returns>
		public double k_yy { get { return k_yyField;}}
		/// <summary>
		///  Get-Method for kzz field.
		/// </summary>
		/// <returns>Enables access to k_zz in-/as well as generated.
		/// </returns>
		public double k_zz { get { return k_zzField;}}
		/// <summary>
		///  Get-Method for kyz field.
		/// </summary>
		/// <returns>Enables access to k_yz in-/as well as generated.
		/// </returns>
		public double k_yz { get { return k_yzField;}}
		/// <summary>
		///  Get-Method for kzy field.
		/// </summary>
		/// <returns>Enables access to k_zy in-/as well as generated.
		/// </returns>
		public double k_zy { get { return k_zyField;}}
		#endregion
		#region Methods
		/// <summary>
		/// Both terms use the same design buckling resistance Chi_y * N_Rk / Gamma_M1, and the
		/// smaller one governs. For example, Lambda_y = 1.5 caps the factor at 0.8, not 1.3.
		/// </summary>
		private void kfk_yy(double aCmy)
		{

			double Klammer1 = aCmy * (1 + (SystemData.Lambda_y - 0.2) * NfHelper/ (SystemData.Chi_y * SystemData.N_Rk / SystemData.Gamma_M1));
			double Klammer2 = aCmy * (1 + 0.8 * NfHelper / (SystemData.Chi_y * SystemData.N_Rk / SystemData.Gamma_M1));

			k_yyField = Math.Min(Klammer1, Klammer2);
		}

		/// <summary>
		/// Same pattern as kfk_yy with coefficient 0.6; used for class 3 method2.
		/// </summary>
		private void kfk_yyy(double aCmy)
		{
			

			double Klammer1 = aCmy * (1 + 0.6 * SystemData.Lambda_y * NfHelper / (SystemData.Chi_y*SystemData.N_Rk/SystemData.Gamma_M1));
			double Klammer2 = aCmy * (1 + 0.6 * NfHelper / (SystemData.Chi_y*SystemData.N_Rk/SystemData.Gamma_M1));

			k_yyField =Math.Min(Klammer1,Klammer2);
		}

		/// <summary>
		/// k_zzField is overwritten first and then scaled; the constructor calls kfk_zz afterwards,
		/// which sets k_zz again.
		/// </summary>
		private void kfk_yz(double aCmz)
		{

			// k_yz = 0.6 * k_zz
			kfk_zz(aCmz);
			k_yzField= 0.6 * k_zzField;
		}
		private void kfk_yzz(double aCmz)
		{
			// k_yz = k_zz
			kfk_zzz(aCmz);
			k_yzField= k_zzField;
		}

		/// <summary>
		/// For rolled sections without torsional restraint, the (aCmLT - 0.25) term divides by zero
		/// when aCmLT is 0.25.
		/// </summary>
		private void kfk_zy(double aCmy, double aCmLT)
		{
			if(InputData.Torsion_restrained || InputData.CS_Type != ECrossSection_Type.IH)
			{
				// k_zy = 0.6 * k_yy
				kfk_yy(aCmy);
				k_zyField=0.6*k_yyField;
			}
			else
			{
				// At Lambda_z of 0.4 and above the larger of the two terms governs; below it the
				// smaller of 0.6 + Lambda_z and the reduction term governs.
				if(SystemData.Lambda_z >= 0.4)
				{
					double Klammer1_kziibase=1 - 0.1 * SystemData.Lambda_z * NfHelper / ((aCmLT - 0.25) * SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1);
					double Klammer2_kziibase = 1 - 0.1 * NfHelper / ((aCmLT - 0.25) * SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1);

					k_zyField = Math.Max(Klammer1_kziibase, Klammer2_kziibase);
				}
				else
				{
					double Klammer1_kziicase = 0.6 + SystemData.Lambda_z;
					double Klammer2_kziicase = 1 - 0.1 * SystemData.Lambda_z * NfHelper / ((aCmLT - 0.25) * SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1);

					k_zyField = Math.Min(Klammer1_kziicase,Klammer2_kziicase);
				}
			}
		}


		private void kfk_zyy(double aCmy, double aCmLT)
		{
			if(InputData.Torsion_restrained || InputData.CS_Type != ECrossSection_Type.IH)
			{
				// k_zy = 0.8 * k_yy
				kfk_yyy(aCmy);
				k_zyField=0.8 * k_yyField;
			}
			else
			{
				double Klammer1_kziiiconst = 1 - 0.05 * SystemData.Lambda_z * NfHelper / ((aCmLT - 0.25) * SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1);
				double Klammer2_kziiiconst = 1 - 0.05 * NfHelper / ((aCmLT - 0.25) * SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1);

				k_zyField = Math.Max(Klammer1_kziiiconst, Klammer2_kziiiconst);
			}
		}


		private void kfk_zz(double aCmz)
		{
			double Klammercase1;
			double Klammercase2;

			// Rolled sections use the coefficients 2*Lambda_z - 0.6 and 1.4; all others use
			// Lambda_z - 0.2 and 0.8.
			if (ECrossSection_Type.IH == InputData.CS_Type)
			{
				Klammercase1 = aCmz * (1 + (2 * SystemData.Lambda_z - 0.6) * NfHelper / (SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1));
				Klammercase2 = aCmz * (1 + 1.4 * NfHelper / (SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1));
			}
			else
			{
				Klammercase1 = aCmz * (1 + (SystemData.Lambda_z - 0.2) * NfHelper / (SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1));
				Klammercase2 = aCmz * (1 + 0.8 * NfHelper / (SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1));
			}

			k_zzField = Math.Min(Klammercase1, Klammercase2);
		}

		private void kfk_zzz(double aCmz)
		{
			double Klammer1 = aCmz * (1 + 0.6 * SystemData.Lambda_z * NfHelper / (SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1));
			double Klammer2 = aCmz * (1 + 0.6 * NfHelper / (SystemData.Chi_z * SystemData.N_Rk / SystemData.Gamma_M1));

			k_zzField = Math.Min(Klammer1, Klammer2);

		}


		// Element Class X ------------------
		/// <summary>
		///  Equivalent uniform moment factor of a span from the moments at its start, its end and its middle.
		/// </summary>
		/// <returns>The equivalent uniform moment factor for the given load type, 0 if none applies.</returns>
		private double kfetch_Cmzz(double aMyHelper,double  aMzHelper,double  aMayHelper, Load_Type aLoad_Type)
		{
			double CmzzHelper = 0;
			double PsiHelper;
			double MzayHelper = aMzHelper;
			double MayayHelper = aMayHelper;
			double MyayHelper = aMyHelper;

			double WertAbsatz3 = aMayHelper;

			if (WertAbsatz3 != 0)
			{
				MzayHelper = aMzHelper / Math.Sign(aMayHelper); // Vorzeichen auf das Feldmoment bezogen
				MayayHelper = Math.Abs(aMayHelper);
				MyayHelper = aMyHelper / Math.Sign(aMayHelper);
			}

			double StatisticsCmzz1 = Math.Abs(MyayHelper);
			double StatisticsCmzz2 = Math.Abs(MzayHelper);
			double StatisticsCmzz;
			double StatisticsCmzzMinor;

			// The end moment with the larger magnitude becomes the reference; the other one gives
			// psi. On a tie the end moment is the reference.
			if (StatisticsCmzz1 > StatisticsCmzz2)
			{
				StatisticsCmzz = MyayHelper;
				StatisticsCmzzMinor = MzayHelper;
			}
			else
			{
				StatisticsCmzz = MzayHelper;
				StatisticsCmzzMinor = MyayHelper;
			}

			switch (aLoad_Type)
			{
				case Load_Type.distributed_load:
					// psi is NaN or infinite when both end moments are zero.
					PsiHelper = StatisticsCmzzMinor / StatisticsCmzz;
					// The first branch is taken when the end moment governs, the second when the
					// mid moment exceeds it; the ratio is always taken as the smaller over the
					// larger.
					if (Math.Abs(StatisticsCmzz) >= Math.Abs(MayayHelper))
					{
						double StatistPartHelper = MayayHelper / StatisticsCmzz;
						if (StatistPartHelper >= 0)
						{
							CmzzHelper = Math.Max((0.2 + 0.8 * StatistPartHelper), 0.4);
						}
						else if (StatistPartHelper < 0 && StatistPartHelper >= -1)
						{
							if (PsiHelper >= 0)
							{
								CmzzHelper = Math.Max(0.1 - 0.8 * StatistPartHelper, 0.4);
							}
							else
							{
								CmzzHelper = Math.Max(0.1 * (1 - PsiHelper) - 0.8 * StatistPartHelper, 0.4);
							}
						}
					}
					else
					{
						double StatistPartHelper2 = StatisticsCmzz / MayayHelper;
						if (StatistPartHelper2 >= 0)
						{
							CmzzHelper = 0.95 + 0.05 * StatistPartHelper2;
						}
						else
						{
							if (PsiHelper >= 0)
							{
								CmzzHelper = 0.95 + 0.05 * StatistPartHelper2;
							}
							else
							{
								CmzzHelper = 0.95 + 0.05 * StatistPartHelper2 * (1 + 2 * PsiHelper);
							}
						}
					}
					break;

				case Load_Type.point_load:
					PsiHelper = StatisticsCmzzMinor / StatisticsCmzz;
					double MypHelper = Math.Abs(StatisticsCmzz);
					double MpclHelper = Math.Abs(MayayHelper);
					if (MypHelper >= MpclHelper)
					{
						double StatistPartHelper = MayayHelper / StatisticsCmzz;
						if (StatistPartHelper >= 0)
						{
							CmzzHelper = Math.Max(0.2 + 0.8 * StatistPartHelper, 0.4);
						}
						else if (StatistPartHelper < 0 && (StatistPartHelper >= -1))
						{
							if (PsiHelper >= 0)
							{
								CmzzHelper = Math.Max(-0.8 * StatistPartHelper, 0.4);
							}
							else
							{
								CmzzHelper = Math.Max(0.2 * -PsiHelper - 0.8 * StatistPartHelper, 0.4);
							}
						}
					}
					else
					{
						double StatistPartHelper2 = StatisticsCmzz / MayayHelper;
						if (StatistPartHelper2 >= 0)
						{
							CmzzHelper = 0.9 + 0.1 * StatistPartHelper2;
						}
						else
						{
							if (PsiHelper >= 0)
							{
								CmzzHelper = 0.9 + 0.1 * StatistPartHelper2;
							}
							else
							{
								CmzzHelper = 0.9 + 0.1 * StatistPartHelper2 * (1 + 2 * PsiHelper);
							}
						}
					}
					break;

				case Load_Type.linear_moment:
					// With both end moments zero, the result is 0 rather than a division by zero.
					// For example, psi = -1 gives max(0.2, 0.4) = 0.4.
					if (StatisticsCmzz == 0)
					{
						CmzzHelper = 0;
					}
					else
					{
						PsiHelper = StatisticsCmzzMinor / StatisticsCmzz;
						CmzzHelper = Math.Max((0.6 + 0.4 * PsiHelper), 0.4);
					}
					break;

				default:
					return CmzzHelper = 0; // kein Wert, Standardwert 0
			}

			return CmzzHelper;
		}
		#endregion

	}
}
