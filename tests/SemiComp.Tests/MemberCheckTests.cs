/*
 * Tests the member check for combined axial compression and bending against hand-calculated
 * values. WeldedI builds one welded I-section input and varies only the axial force, the end
 * moment and the interaction method. Check then builds the cross-section values, the statics and
 * the member check in that order and runs the combined check before any result is read. Most
 * assertions compare to six decimal places.
 */
using System;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;
using SemiCompLib.Processing;
using Xunit;

namespace SemiComp.Tests
{
    public class MemberCheckTests
    {
        // Welded I 300 x 150 x 7.1 x 10.7, S235, L = 3 m, one fork restraint at each end.
        static SInput_Data WeldedI(double nEd, double myRight, EInteraction_Method method)
        {
            // Values are in SI units, so 235e6 is the S235 yield strength in pascals and section
            // dimensions are in metres.
            var input = LibraryTests.Member(235e6, 3, 0);
            input.Set_IH_properties(EIH_finishing.welded, 0.3, 0.15, 0.0071, 0.0107, 0);
            // Apart from the axial force, only the third argument is set, so M_y runs from 0 at
            // one end to myRight at the other. The hand calculation takes this as psi = 0.
            input.Set_Loading(nEd, 0, myRight, 0, 0, 0, 0, 0, 0, 0);
            input.SetMcritMethod(EMcrit_Method.Manual);
            input.SetMcrit_zero(250e3);
            input.SetInteractionMethod(method);
            return input;
        }

        static MemberCheck Check(SInput_Data input, int memberClass, double mCrit)
        {
            // Statics needs the computed section values, and MemberCheck needs both, so the
            // construction order cannot change.
            var values = new CCrossSection_Values(input);
            var statics = new Statics();
            statics.SetSystemProperties(input, values);
            var check = new MemberCheck();
            check.SetProperties(input, values, statics, memberClass, values.W_y_pl * input.f_yield, values.W_z_pl * input.f_yield, mCrit);
            check.Check_BendingAndCompression();
            return check;
        }

        [Fact]
        public void ISectionUnderCompressionAndBendingMatchesTheHandCalculation()
        {
            // By hand: N_Rk = 1219.19 kN, Ncr,y = 18421 kN, Ncr,z = 1388.0 kN, lambda_y = 0.2573,
            // lambda_z = 0.9372, chi_y = 0.97960 (curve b), chi_z = 0.57714 (curve c);
            // My,Rk = 141.49 kNm, Mcr = 300 kNm: lambda_LT = 0.6868, chi_LT = 0.83382;
            // k_c = 1/1.33 (psi = 0), f = 0.87912, chi_LT,mod = 0.94847;
            // Annex B: Cmy = 0.6, k_yy = 0.60575, 6.61: 0.16746 + 0.60575 * 0.37257 = 0.39314.
            MemberCheck check = Check(WeldedI(-200e3, 50e3, EInteraction_Method.AnnexB_Method2), 1, 300e3);
            SSystem_Data data = check.GetSystemData;
            Assert.Equal(-200e3, data.N_Ed, 6);
            Assert.Equal(50e3, data.My_Ed, 6);
            Assert.Equal(0.9796047, data.Chi_y, 6);
            Assert.Equal(0.5771405, data.Chi_z, 6);
            Assert.Equal(0.8338221, data.Chi_LT, 6);
            Assert.Equal(0.8791214, data.f_mod, 6);
            Assert.Equal(0.9484721, data.Chi_LT_mod, 6);
            // The strong-axis term is N_Ed / (chi_y N_Rk). Here that is 200 / (0.9796 * 1219.19) =
            // 0.16746, and the weak-axis term is 200 / (0.57714 * 1219.19) = 0.28424.
            Assert.Equal(0.1674582, check.CheckLateralBuckling_strongAxis(), 6);
            Assert.Equal(0.2842337, check.CheckLateralBuckling_weakAxis(), 6);
            // This uses the modified reduction factor: 50 / (0.94847 * 141.49) = 0.37257. Equation
            // 6.61 adds it to the strong-axis term with weight k_yy.
            Assert.Equal(0.3725719, check.Check_LateralTBuckling_modified(), 6);
            Assert.Equal(0.6057537, check.GetInteraction_Factors.k_yy, 6);
            Assert.Equal(0.3931450, check.U_Eq_01, 6);
            Assert.Equal(0.6, check.Method2_Aux.Cmy, 9);
        }

        [Fact]
        public void AnnexBKeepsTheMomentTermsAndTakesCmLTFromTheSegments()
        {
            // Pure bending: k_yy = C_my = 0.6 (psi = 0), so 6.61 keeps the moment term of the hand calculation.
            MemberCheck bending = Check(WeldedI(0, 50e3, EInteraction_Method.AnnexB_Method2), 1, 300e3);
            Assert.Equal(0.6, bending.GetInteraction_Factors.k_yy, 9);
            // With no axial force the compression term is zero, so U_Eq_01 reduces to C_my times
            // the moment term.
            Assert.Equal(0.6 * 0.3725719, bending.U_Eq_01, 6);

            // Class 4 takes the class 3 factors: k_yy = C_my (1 + 0.6 lambda_y N / N_b,y,Rd).
            MemberCheck slender = Check(WeldedI(-200e3, 50e3, EInteraction_Method.AnnexB_Method2), 4, 300e3);
            // 0.1674582 is N_Ed / N_b,y,Rd from the first test.
            Assert.Equal(0.6 * (1 + 0.6 * slender.GetSystemData.Lambda_y * 0.1674582), slender.GetInteraction_Factors.k_yy, 6);

            // Two intermediate restraints, M_y falling from 50 kNm to 0: the first segment (50 to 33.3 kNm) governs.
            SInput_Data restrained = WeldedI(-200e3, 0, EInteraction_Method.AnnexB_Method2);
            // The fourth argument is the number of intermediate restraints, as the comment above
            // states, which splits the 3 m member into three 1 m segments.
            restrained.SetSystem_properties(235e6, 210e9, 3, 2, false, false, false, 1.0, 1.0);
            restrained.Set_Loading(-200e3, 50e3, 0, 0, 0, 0, 0, 0, 0, 0);
            // In the first segment psi = 33.3 / 50 = 2/3, so CmLT = 0.6 + 0.4 * 2/3, which is
            // about 0.8667.
            Assert.Equal(0.6 + 0.4 * 2 / 3.0, Check(restrained, 1, 300e3).Method2_Aux.CmLT, 9);
        }

        [Fact]
        public void InteractionFactorsComeFromTheSelectedAnnex()
        {
            SInput_Data a = WeldedI(-200e3, 50e3, EInteraction_Method.AnnexA_Method1);
            MemberCheck checkA = Check(a, 1, 300e3);
            MemberCheck checkB = Check(WeldedI(-200e3, 50e3, EInteraction_Method.AnnexB_Method2), 1, 300e3);
            // Building Method_A directly from the same input and system data shows the check
            // copies the Annex A factors unchanged.
            var methodA = new Method_A(a, new CCrossSection_Values(a), checkA.GetSystemData);
            Assert.Equal(methodA.k_yy, checkA.GetInteraction_Factors.k_yy, 12);
            Assert.Equal(methodA.k_zy, checkA.GetInteraction_Factors.k_zy, 12);
            // The precision of 3 requires the two annexes to differ within the first three decimal
            // places.
            Assert.NotEqual(checkA.GetInteraction_Factors.k_yy, checkB.GetInteraction_Factors.k_yy, 3);
            // Both annexes are reported, whichever one is used.
            Assert.Equal(checkA.Method2_Aux.Cmy, checkB.Method2_Aux.Cmy, 12);
            Assert.Equal(checkB.Method1_Aux.Cmy0, checkA.Method1_Aux.Cmy0, 12);
        }

        [Fact]
        public void UniformMomentGivesNoGainFromF()
        {
            MemberCheck check = Check(WeldedI(-200e3, 0, EInteraction_Method.AnnexB_Method2), 1, 300e3);
            // With no moment f stays 1, so the modified reduction factor gives no gain over
            // chi_LT.
            Assert.Equal(1.0, check.GetSystemData.f_mod, 9);
            Assert.Equal(check.GetSystemData.Chi_LT, check.GetSystemData.Chi_LT_mod, 12);
        }

        [Fact]
        public void PureCompressionGivesFiniteAnnexAFactors()
        {
            MemberCheck check = Check(WeldedI(-200e3, 0, EInteraction_Method.AnnexA_Method1), 1, 300e3);
            Assert.Equal(1.0, check.Method1_Aux.Cmz, 12);
            Assert.False(double.IsNaN(check.GetInteraction_Factors.k_zy));
            // With zero moment both interaction equations reduce to their axial terms alone.
            Assert.Equal(check.CheckLateralBuckling_strongAxis(), check.U_Eq_01, 9);
            Assert.Equal(check.CheckLateralBuckling_weakAxis(), check.U_Eq_02, 9);
        }

        [Fact]
        public void RhsMemberHasNoLateralTorsionalBuckling()
        {
            // Welded RHS 200 x 100 x 8, S355, L = 4 m: Ncr,z = pi^2 E Iz / L^2, chi_z by curve c.
            var input = LibraryTests.Member(355e6, 4, 0);
            input.Set_RHS_Properties(ERHS_finishing.welded, 0.2, 0.1, 0.008);
            input.Set_Loading(-300e3, 0, 20e3, 0, 10e3, 0, 0, 0, 0, 0);
            input.SetInteractionMethod(EInteraction_Method.AnnexA_Method1);
            // An infinite Mcr makes lateral-torsional buckling irrelevant, which the test confirms
            // by expecting chi_LT = 1.
            MemberCheck check = Check(input, 1, double.PositiveInfinity);
            SSystem_Data data = check.GetSystemData;
            // The inner dimensions are 0.2 - 2 * 0.008 = 0.184 and 0.1 - 2 * 0.008 = 0.084. The
            // area 0.004544 in the next line is 0.02 - 0.184 * 0.084, and L^2 = 16.
            double iz = (0.2 * Math.Pow(0.1, 3) - 0.184 * Math.Pow(0.084, 3)) / 12;
            double lambdaZ = Math.Sqrt(0.004544 * 355e6 / (Math.PI * Math.PI * 210e9 * iz / 16));
            Assert.Equal(lambdaZ, data.Lambda_z, 9);
            Assert.Equal(1.0, data.Chi_LT, 12);
            Assert.Equal(1.0, data.Chi_LT_mod, 12);
            Assert.Equal(10e3, data.Mz_Ed, 6);
            SC_Interaction_Factors k = check.GetInteraction_Factors;
            // This recomputes equation 6.61 with the magnitude of N_Ed and both moment terms,
            // because M_z is not zero here.
            double u1 = 300e3 / (data.Chi_y * data.N_Rk) + k.k_yy * 20e3 / data.MyRk + k.k_yz * 10e3 / data.MzRk;
            Assert.Equal(u1, check.U_Eq_01, 9);
            Assert.InRange(check.U_Eq_01, 0.2, 1.5);
        }
    }
}
