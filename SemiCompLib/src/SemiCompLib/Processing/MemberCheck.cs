using System;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;

namespace SemiCompLib.Processing
{
	/// <summary>
	/// Member check of EN 1993-1-1, 6.3: flexural buckling (6.46), lateral-torsional buckling with
	/// chi_LT,mod (6.54, 6.58) and bending with compression (6.61, 6.62), with the interaction
	/// factors of Annex A (Method_A) or Annex B (Method_B) as SInput_Data.Interaction_Method says.
	/// SetProperties must run before the checks.
	/// </summary>
	public class MemberCheck
	{
		private SInput_Data input;
		private CCrossSection_Values values;
		private SSystem_Data systemData = new SSystem_Data();
		private SC_Interaction_Factors interactionFactors = new SC_Interaction_Factors();
		private Method1_Auxiliary_Values method1Aux = new Method1_Auxiliary_Values();
		private Method2_Auxiliary_Values method2Aux = new Method2_Auxiliary_Values();
		private double uEq01;
		private double uEq02;

		public SSystem_Data GetSystemData { get { return systemData; } }
		public SC_Interaction_Factors GetInteraction_Factors { get { return interactionFactors; } }
		public Method1_Auxiliary_Values Method1_Aux { get { return method1Aux; } }
		public Method2_Auxiliary_Values Method2_Aux { get { return method2Aux; } }
		/// <summary> Utilisation by equation 6.61 (buckling about y).</summary>
		public double U_Eq_01 { get { return uEq01; } }
		/// <summary> Utilisation by equation 6.62 (buckling about z).</summary>
		public double U_Eq_02 { get { return uEq02; } }

		/// <summary>
		/// Fills the system data of the member: design forces (the largest |My| and |Mz| along the
		/// member), resistances, buckling lengths (z: the distance between fork restraints),
		/// critical forces, slendernesses and reduction factors.
		/// </summary>
		public void SetProperties(SInput_Data aInput, CCrossSection_Values aValues, Statics aStatics,
			int aMemberClass, double aMy_Rk, double aMz_Rk, double aM_crit)
		{
			input = aInput;
			values = aValues;
			double length = aInput.L_System;

			systemData.SetMemberClass(aMemberClass);
			systemData.Set_Design_Forces(aStatics.objCalculate_CSForces(0).N_Ed, aStatics.FindMaxMy(315),
				aStatics.FindMaxMz_Range(315, 0, length));
			systemData.Reset_gamma_M1(aInput.gamma_M1);
			double N_Rk = aValues.Area * aInput.f_yield;
			systemData.Set_Rk(N_Rk, aMy_Rk, aMz_Rk);
			systemData.Set_L_crit(length, length / (aInput.N_restr + 1));

			double Ncr_y = Calculations.CalculateN_crit(systemData.Lcr_y, aInput.E_modul * aValues.Iyy);
			double Ncr_z = Calculations.CalculateN_crit(systemData.Lcr_z, aInput.E_modul * aValues.Izz);
			double Ncr_tor = Calculations.CalculateNcr_tor(systemData.Lcr_z, aValues.Area, aValues.Iyy, aValues.Izz,
				aValues.I_tor, aValues.I_w, aInput.E_modul);
			double Ncr_TF = Calculations.CalculateNcr_tflex(Ncr_y, Ncr_tor);
			systemData.Set_Ncr(Ncr_y, Ncr_z, Ncr_tor, Ncr_TF);
			systemData.Set_Mcrit(aM_crit);
			systemData.Set_alpha_Values(aValues.alpha_yy, aValues.alpha_zz, aValues.alpha_LT);

			double lambda_y = Math.Sqrt(N_Rk / Ncr_y);
			double lambda_z = Math.Sqrt(N_Rk / Ncr_z);
			double lambda_LT = Math.Sqrt(aMy_Rk / aM_crit);
			double lambda_TF = Math.Sqrt(N_Rk / Ncr_TF);
			systemData.Set_LambdaValues(lambda_y, lambda_z, lambda_LT, lambda_TF);

			// 6.57 with lambda_LT,0 = 0.4 and beta = 0.75; chi_LT <= 1 and <= 1/lambda_LT^2.
			double phi_LT = 0.5 * (1 + aValues.alpha_LT * (lambda_LT - 0.4) + 0.75 * lambda_LT * lambda_LT);
			double chi_LT = 1 / (phi_LT + Math.Sqrt(phi_LT * phi_LT - 0.75 * lambda_LT * lambda_LT));
			chi_LT = Math.Min(Math.Min(chi_LT, 1), 1 / (lambda_LT * lambda_LT));
			systemData.SetChi_Values(Calculations.CalculateChi_i(lambda_y, aValues.alpha_yy),
				Calculations.CalculateChi_i(lambda_z, aValues.alpha_zz), chi_LT,
				Calculations.CalculateChi_i(lambda_TF, aValues.alpha_zz));

			// 6.58: the moment distribution between the lateral restraints raises chi_LT by 1/f.
			double k_c = Calculations.Get_max_kc(aInput, aValues, systemData);
			systemData.Set_CorrectionFactor_kc(k_c);
			double f = Math.Min(1 - 0.5 * (1 - k_c) * (1 - 2 * Math.Pow(lambda_LT - 0.8, 2)), 1);
			double chi_LT_mod = Math.Min(Math.Min(chi_LT / f, 1), 1 / (lambda_LT * lambda_LT));
			systemData.SetModified_MemberCheckValues(f, chi_LT_mod);
		}

		/// <summary>
		/// Equations 6.61 and 6.62 with the interaction factors of the chosen annex; both annexes
		/// are computed, as their auxiliary values are reported.
		/// </summary>
		public void Check_BendingAndCompression()
		{
			Method_A methodA = new Method_A(input, values, systemData);
			Method_B methodB = new Method_B(input, values, systemData);
			method1Aux = methodA.All_Values;
			method2Aux = methodB.All_Values;
			if (input.Interaction_Method == EInteraction_Method.AnnexA_Method1)
				interactionFactors.SetInteractionFactors(methodA.k_yy, methodA.k_yz, methodA.k_zy, methodA.k_zz);
			else
				interactionFactors.SetInteractionFactors(methodB.k_yy, methodB.k_yz, methodB.k_zy, methodB.k_zz);

			double chi_LT = (input.CS_Type == ECrossSection_Type.IH) ? systemData.Chi_LT_mod : systemData.Chi_LT;
			double nEd = Math.Abs(systemData.N_Ed);
			double gamma_M1 = systemData.Gamma_M1;
			double myTerm = systemData.My_Ed / (chi_LT * systemData.MyRk / gamma_M1);
			double mzTerm = systemData.Mz_Ed / (systemData.MzRk / gamma_M1);
			uEq01 = nEd / (systemData.Chi_y * systemData.N_Rk / gamma_M1)
				+ interactionFactors.k_yy * myTerm + interactionFactors.k_yz * mzTerm;
			uEq02 = nEd / (systemData.Chi_z * systemData.N_Rk / gamma_M1)
				+ interactionFactors.k_zy * myTerm + interactionFactors.k_zz * mzTerm;
		}

		/// <summary> Flexural buckling about y, 6.46.</summary>
		public double CheckLateralBuckling_strongAxis()
		{
			return Math.Abs(systemData.N_Ed) / (systemData.Chi_y * systemData.N_Rk / systemData.Gamma_M1);
		}

		/// <summary> Flexural buckling about z, 6.46.</summary>
		public double CheckLateralBuckling_weakAxis()
		{
			return Math.Abs(systemData.N_Ed) / (systemData.Chi_z * systemData.N_Rk / systemData.Gamma_M1);
		}

		/// <summary> Lateral-torsional buckling with chi_LT,mod, 6.54 and 6.55.</summary>
		public double Check_LateralTBuckling_modified()
		{
			return systemData.My_Ed / (systemData.Chi_LT_mod * systemData.MyRk / systemData.Gamma_M1);
		}
	}
}
