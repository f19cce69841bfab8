using System;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;

namespace SemiCompLib.Processing
{
	public static class CSRes_SemiComp
	{
		/// <summary>
		/// Characteristic resistances by the semi-compact rules: N_Rk = A*fy; moments use plastic
		/// moduli for class 1–2 and elastic ones for class 4. For class 3 the modulus falls
		/// linearly in c/t from W_pl at the class-2 limit to W_el at the class-3 limit; of the
		/// class-3 elements the one nearest its class-3 limit governs.
		/// </summary>
		public static CS_Resistance_Values Calculate_CrossSectionResistance(
			SInput_Data aInput,CCrossSection_Values aProfile,SCrossSectionClasses_Data aClass)
		{
			int csClass = Math.Max(aClass.Class_flange,aClass.Class_web);
			CS_Resistance_Values rk = new CS_Resistance_Values();
			double rkN = aProfile.Area * aInput.f_yield;

			// Share of the step from the plastic to the elastic modulus: 0 plastic, 1 elastic.
			double share = (csClass == 4) ? 1 : 0;
			if(csClass == 3){
				if(aClass.Class_web == 3){
					share = Math.Max(share,(aClass.ct_w - aClass.Ctw_max_Cl2)/(aClass.Ctw_max_Cl3 - aClass.Ctw_max_Cl2));
				}
				if(aClass.Class_flange == 3){
					share = Math.Max(share,(aClass.ct_f - aClass.Ctf_max_Cl2)/(aClass.Ctf_max_Cl3 - aClass.Ctf_max_Cl2));
				}
				share = Math.Min(share,1);
			}
			double rkMy = (aProfile.W_y_pl - share*(aProfile.W_y_pl - aProfile.W_y_el)) * aInput.f_yield;
			double rkMz = (aProfile.W_z_pl - share*(aProfile.W_z_pl - aProfile.W_z_el)) * aInput.f_yield;

			rk.Set_CS_ResistanceValues(rkN,rkMy,rkMz);
			return(rk);
		}//SemiComp
	}//class CSRes_SemiComp
}//namespace SemiCompLib.Processing
