/*
 * Computes the characteristic axial and bending resistances from area, section moduli and yield
 * strength, using plastic or elastic moduli according to the worse of the web and flange classes.
 * For IH sections with a class 3 web, and for RHS sections with a class 3 web or flange, the
 * plastic modulus is reduced by an ineffective wall part. That reduction applies only under pure
 * bending about the matching axis. The three values are returned together in a
 * CS_Resistance_Values.
 */
using System;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;

namespace SemiCompLib.Processing
{
	public static class CSRes_EC3
	{		
		public static CS_Resistance_Values Calculate_CrossSectionResistance(
			SInput_Data aInput,CCrossSection_Values aProfile,
			SCrossSectionClasses_Data aClass,SCrossSectionLoad_Data aCSLoad)
		{
			int csClass = Math.Max(aClass.Class_flange,aClass.Class_web);
			CS_Resistance_Values rk = new CS_Resistance_Values();
			double rkMy = 0;
			double rkMz = 0;
			// Axial resistance is area times fy for every class; the moment resistances stay 0 for
			// a class outside 1 to 4.
			double rkN = aProfile.Area * aInput.f_yield;
			
			if(csClass == 1 || csClass == 2){
				rkMy = aProfile.W_y_pl * aInput.f_yield;
				rkMz = aProfile.W_z_pl * aInput.f_yield;
			}else if(csClass == 3){
				rkMy = aProfile.W_y_el * aInput.f_yield;
				rkMz = aProfile.W_z_el * aInput.f_yield;
			}
			else if(csClass ==4){
				rkMy = aProfile.W_y_el * aInput.f_yield;
				rkMz = aProfile.W_z_el * aInput.f_yield;
			}
			
			
			
			//Bending resistance with class 3 web, version EC3
			if(aInput.CS_Type == ECrossSection_Type.IH){			
				if(aClass.Class_flange <= 2  && aClass.Class_web ==3){
					
					double c_web = (aInput.IH_Height - 2.0*aInput.IH_Radius - 2.0*aInput.IH_Tflange);
					double epsilon = Math.Sqrt(2.35E8/aInput.f_yield);
					// The adjusted value applies only when My is the sole nonzero load; any axial
					// force or weak-axis moment keeps the elastic resistance.
					if(aCSLoad.My_Ed != 0 && aCSLoad.N_Ed == 0 && aCSLoad.Mz_Ed == 0){
						// With fy = 2.35E8, epsilon is 1 and the reduction starts once the clear
						// web exceeds 80 web thicknesses; below that, the full plastic modulus is
						// used.
						if(c_web > 80.0*epsilon*aInput.IH_Tweb){
							rkMy = (aProfile.W_y_pl - aInput.IH_Tweb*0.25*c_web*c_web+20.0*epsilon*aInput.IH_Tweb*aInput.IH_Tweb*c_web)*aInput.f_yield;
						}else{
							rkMy = aProfile.W_y_pl * aInput.f_yield;
						}
					}//end 
				}//end class flange 1,2 and web 3
			}//end IH
			if(aInput.CS_Type == ECrossSection_Type.RHS){
				if((aClass.Class_flange <=2 && aClass.Class_web ==3)){//RHS web
					// For the RHS the clear web depth is taken as height minus three wall
					// thicknesses; both webs lose their ineffective part.
					double c_height = (aInput.RHS_Height - 3.0*aInput.RHS_T);
					double epsilon = Math.Sqrt(2.35E8/aInput.f_yield);
					if(aCSLoad.My_Ed != 0 && aCSLoad.N_Ed == 0 && aCSLoad.Mz_Ed == 0){
						if(c_height > 80*epsilon*aInput.RHS_T){
							rkMy = (aProfile.W_y_pl - 2.0*(aInput.RHS_T*0.25*c_height*c_height-20.0*epsilon*aInput.RHS_T*aInput.RHS_T*c_height))*aInput.f_yield;
						}else{
							rkMy = aProfile.W_y_pl * aInput.f_yield;
						}
					}
				}
				if((aClass.Class_flange ==3 && aClass.Class_web <=2)){//RHS flange
					double c_width = (aInput.RHS_Width - 3.0*aInput.RHS_T);
					double epsilon = Math.Sqrt(2.35E8/aInput.f_yield);
					if(aCSLoad.My_Ed == 0 && aCSLoad.N_Ed == 0 && aCSLoad.Mz_Ed != 0){
						if(c_width > 80.0*epsilon*aInput.RHS_T){
							rkMz = (aProfile.W_z_pl - 2.0*(aInput.RHS_T*0.25*c_width*c_width-20.0*epsilon*aInput.RHS_T*aInput.RHS_T*c_width))*aInput.f_yield;
						}else{
							rkMz = aProfile.W_z_pl * aInput.f_yield;
						}
					}
				}
			}//end RHS
		
			rk.Set_CS_ResistanceValues(rkN,rkMy,rkMz);
			return(rk);
		}//EC3
	}//class CSRes_EC3
}//namespace SemiCompLib.Processing
