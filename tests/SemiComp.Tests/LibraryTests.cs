using System;
using System.IO;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;
using SemiCompLib.Processing;
using Xunit;

namespace SemiComp.Tests
{
    /// <summary>Section values, internal forces, classification, resistance and the Mcr file.</summary>
    public class LibraryTests
    {
        /// <summary>
        /// Builds the common input with yield stress fy in Pa, Young's modulus fixed at 210e9 Pa,
        /// the member length in metres and nRestr; the three flags are passed false and the last
        /// two arguments 1.0.
        /// </summary>
        internal static SInput_Data Member(double fy, double length, int nRestr)
        {
            var input = new SInput_Data();
            input.SetSystem_properties(fy, 210e9, length, nRestr, false, false, false, 1.0, 1.0);
            return input;
        }

        [Fact]
        public void SectionValuesOfIAndRhsMatchHandValues()
        {
            // Welded I 300 x 150 x 7.1 x 10.7: outer rectangle less the two side rectangles.
            var ih = Member(235e6, 3, 0);
            // Arguments are h, b, t_w, t_f and root radius, in metres; a welded section has radius
            // 0, so the hand formulas below use plain rectangles.
            ih.Set_IH_properties(EIH_finishing.welded, 0.3, 0.15, 0.0071, 0.0107, 0);
            var ihValues = new CCrossSection_Values(ih);
            // The inner rectangles are b - t_w = 0.1429 wide and h - 2 t_f = 0.2786 high, so A =
            // 0.045 - 0.03981 = 0.005188 m2.
            Assert.Equal(0.3 * 0.15 - 0.1429 * 0.2786, ihValues.Area, 10);
            Assert.Equal((0.15 * Math.Pow(0.3, 3) - 0.1429 * Math.Pow(0.2786, 3)) / 12, ihValues.Iyy, 12);
            // Each flange gives b t_f times the lever arm h - t_f = 0.2893; the web adds t_w d^2 /
            // 4 with d = 0.2786.
            Assert.Equal(0.15 * 0.0107 * 0.2893 + 0.0071 * 0.2786 * 0.2786 / 4, ihValues.W_y_pl, 12);

            // Rolled IPE 300 against the catalogue: A 53.81 cm2, Iy 8356 cm4, Wpl,y 628.4 cm3.
            ih.Set_IH_properties(EIH_finishing.rolled, 0.3, 0.15, 0.0071, 0.0107, 0.015);
            var ipe = new CCrossSection_Values(ih);
            // Catalogue values are converted to SI (cm2 times 1e-4, cm4 times 1e-8, cm3 times
            // 1e-6), and the tolerances are set to the catalogue's rounding.
            Assert.Equal(53.81e-4, ipe.Area, 6);
            Assert.Equal(8356e-8, ipe.Iyy, 8);
            Assert.Equal(628.4e-6, ipe.W_y_pl, 7);

            // Welded RHS 200 x 100 x 8 with square corners.
            var rhs = Member(235e6, 3, 0);
            // For RHS the arguments are h, b and wall t; the hollow is 0.2 - 2 x 0.008 = 0.184 by
            // 0.1 - 0.016 = 0.084.
            rhs.Set_RHS_Properties(ERHS_finishing.welded, 0.2, 0.1, 0.008);
            var rhsValues = new CCrossSection_Values(rhs);
            Assert.Equal(0.2 * 0.1 - 0.184 * 0.084, rhsValues.Area, 10);
            Assert.Equal((0.1 * Math.Pow(0.2, 3) - 0.084 * Math.Pow(0.184, 3)) / 12, rhsValues.Iyy, 12);
            Assert.Equal((0.2 * Math.Pow(0.1, 3) - 0.184 * Math.Pow(0.084, 3)) / 12, rhsValues.Izz, 12);
        }

        [Fact]
        public void StaticsGivesForcesAndDeflectionsOfASimpleBeam()
        {
            var input = Member(235e6, 4, 0);
            input.Set_IH_properties(EIH_finishing.welded, 0.3, 0.15, 0.0071, 0.0107, 0);
            // The loading is N = -100 kN (compression is negative), an end moment of 20 kNm at the
            // second moment position and q_z = 10 kN/m; the other arguments are zero.
            input.Set_Loading(-100e3, 0, 20e3, 0, 0, 10e3, 0, 0, 0, 0);
            var values = new CCrossSection_Values(input);
            var statics = new Statics();
            statics.SetSystemProperties(input, values);

            // x = 2 m is midspan of the 4 m member.
            SCrossSectionLoad_Data mid = statics.objCalculate_CSForces(2);
            Assert.Equal(-100e3, mid.N_Ed, 6);
            // Midspan moment is q L^2 / 8 = 10e3 x 16 / 8 = 20 kNm plus half the end moment, 10
            // kNm, giving 30 kNm.
            Assert.Equal(10e3 * 16 / 8 + 10e3, mid.My_Ed, 6);
            double ei = 210e9 * values.Iyy;
            // The uniform load gives 5 q L^4 / (384 EI) and the end moment M L^2 / (16 EI) at
            // midspan, with L^4 = 256 and L^2 = 16.
            Assert.Equal(5 * 10e3 * 256 / (384 * ei) + 20e3 * 16 / (16 * ei), mid.delta_z, 12);
            // At x = 0 the shear is q L / 2 = 20 kN plus M / L = 5 kN.
            Assert.Equal(10e3 * 4 / 2 + 20e3 / 4, statics.objCalculate_CSForces(0).Vz_Ed, 6);
            // M(x) = 25000 x - 5000 x^2 peaks where 25000 = 10000 x, at x = 2.5 m, giving 62500 -
            // 31250 = 31250 N m.
            Assert.Equal(31250, statics.FindMaxMy(40), 6);   // at x = 2.5 m
        }

        /// <summary>
        /// The load has N, M_y and M_z and zeros for its last two values; CalculateCS_epsilon is
        /// called with the yield stress before ExecuteClassification, and a fresh
        /// CCrossSection_Values is built from the input.
        /// </summary>
        static SCrossSectionClasses_Data Classify(SInput_Data input, double n, double my, double mz)
        {
            var load = new SCrossSectionLoad_Data();
            load.SetCS_Load(n, my, mz, 0, 0);
            var classify = new CClassify();
            classify.Set_Loading(load);
            classify.CalculateCS_epsilon(input.f_yield);
            return classify.ExecuteClassification(input, new CCrossSection_Values(input));
        }

        /// <summary>
        /// Rolled IPE 300 with 15 mm root radius in S235, 3 m long, classified or checked by the
        /// chosen resistance method.
        /// </summary>
        static SInput_Data Ipe300(ECrossSection_Res_Method method)
        {
            var input = Member(235e6, 3, 0);
            input.Set_IH_properties(EIH_finishing.rolled, 0.3, 0.15, 0.0071, 0.0107, 0.015);
            input.SetCS_Res_Method(method);
            return input;
        }

        [Fact]
        public void CompressedIpe300WebIsClass2ByEurocodeAndClass3BySemiCompactLimits()
        {
            // Web c/t = (300 - 21.4 - 30) / 7.1 = 35.01; Eurocode limits 33 and 38, semi-compact 28 and 34.0.
            var ec = Classify(Ipe300(ECrossSection_Res_Method.Eurocode), -500e3, 0, 0);
            // With 35.01 between 33 and 38 the web is class 2.
            Assert.Equal(248.6 / 7.1, ec.ct_w, 9);
            Assert.Equal(33.0, ec.Ctw_max_Cl1, 6);
            Assert.Equal(38.0, ec.Ctw_max_Cl2, 6);
            Assert.Equal(2, ec.Class_web);
            Assert.Equal(1, ec.Class_flange);

            var sc = Classify(Ipe300(ECrossSection_Res_Method.Semicomp), -500e3, 0, 0);
            // 188 / 5.53 = 33.996, so 35.01 lies above the class-2 limit and below 38, which makes
            // the web class 3.
            Assert.Equal(188 / 5.53, sc.Ctw_max_Cl2, 6);
            Assert.Equal(38.0, sc.Ctw_max_Cl3, 6);
            Assert.Equal(3, sc.Class_web);

            // 900 kN with small biaxial moments: the neutral axis lies in a flange, the web is wholly compressed.
            var biaxial = Classify(Ipe300(ECrossSection_Res_Method.Eurocode), -900e3, 50e3, 10e3);
            Assert.Equal(1, biaxial.alpha_w, 9);
            // The web is wholly compressed as under pure compression, and c/t = 35.01 again falls
            // between 33 and 38.
            Assert.Equal(2, biaxial.Class_web);
        }

        [Fact]
        public void RhsWallsUnderTensionAndBiaxialBendingAreClassifiedByTheirCompressedPart()
        {
            var input = Member(355e6, 3, 0);
            input.Set_RHS_Properties(ERHS_finishing.hotrolled, 0.3, 0.2, 0.01);
            input.SetCS_Res_Method(ECrossSection_Res_Method.Eurocode);
            // Positive N is tension; the same moments with the sign of N flipped should move the
            // compressed share of the web below and above one half.
            double tension = Classify(input, 300e3, 100e3, 20e3).alpha_w;
            double compression = Classify(input, -300e3, 100e3, 20e3).alpha_w;
            Assert.InRange(tension, 0, 0.5);
            Assert.InRange(compression, 0.5, 1);
            // Tension-dominated: the neutral axis lies in the compressed width wall.
            Assert.Equal(0, Classify(input, 900e3, 50e3, 10e3).alpha_w, 9);

            // Welded 200 high x 400 wide x 5: the slender width walls (c/t = 78) end in tension, so class 3.
            var wide = Member(355e6, 3, 0);
            wide.Set_RHS_Properties(ERHS_finishing.welded, 0.2, 0.4, 0.005);
            wide.SetCS_Res_Method(ECrossSection_Res_Method.Eurocode);
            Assert.Equal(3, Classify(wide, 100e3, 5e3, 2e3).Class_flange);
        }

        [Fact]
        public void CrossSectionCheckUsesPlasticOrInterpolatedModulus()
        {
            var load = new SCrossSectionLoad_Data();
            load.SetCS_Load(-500e3, 0, 0, 0, 0);
            foreach (var method in new[] { ECrossSection_Res_Method.Eurocode, ECrossSection_Res_Method.Semicomp })
            {
                var input = Ipe300(method);
                var values = new CCrossSection_Values(input);
                var classes = Classify(input, -500e3, 0, 0);
                var check = new CSCheck();
                // Pure compression uses the full area for class 2 and class 3 alike: N_Rk =
                // 53.81e-4 x 235e6 = 1264.5 kN, so 500 / 1264.5 = 0.395.
                Assert.Equal(500e3 / (values.Area * 235e6), check.ExecuteAutomated_CSCheck_ReturnUtil(input, values, load, classes), 9);
                // Eurocode class 2: W_pl; semi-compact class 3: W_pl at c/t = 34.0 down to W_el at 38.
                double share = method == ECrossSection_Res_Method.Eurocode ? 0 : (classes.ct_w - 188 / 5.53) / (38 - 188 / 5.53);
                Assert.Equal((values.W_y_pl - share * (values.W_y_pl - values.W_y_el)) * 235e6, check.My_Rk, 3);
                Assert.Equal((300 - 2 * 10.7) / 7.1, check.HwTw, 9);   // web depth h - 2 t_f over t_w
            }

            // RHS 400 x 150 x 4 in pure bending: class-3 webs, class-2 flanges; both webs lose their part
            // beyond 20 eps t (beta = h - 3t = 388 mm). Turned on its side, the same holds for M_z.
            double deduction = 2 * (0.004 * 0.388 * 0.388 / 4 - 20 * 0.004 * 0.004 * 0.388);
            foreach (bool turned in new[] { false, true })
            {
                var rhs = Member(235e6, 3, 0);
                // Turning swaps h and b so the 400 mm walls are bent about z, and the load below
                // switches from M_y to M_z.
                rhs.Set_RHS_Properties(ERHS_finishing.hotrolled, turned ? 0.15 : 0.4, turned ? 0.4 : 0.15, 0.004);
                rhs.SetCS_Res_Method(ECrossSection_Res_Method.Eurocode);
                var rhsValues = new CCrossSection_Values(rhs);
                var bending = new SCrossSectionLoad_Data();
                bending.SetCS_Load(0, turned ? 0 : 100e3, turned ? 100e3 : 0, 0, 0);
                var rhsCheck = new CSCheck();
                rhsCheck.ExecuteAutomated_CSCheck_ReturnUtil(rhs, rhsValues, bending, Classify(rhs, 0, bending.My_Ed, bending.Mz_Ed));
                double wPl = turned ? rhsValues.W_z_pl : rhsValues.W_y_pl;
                Assert.Equal((wPl - deduction) * 235e6, turned ? rhsCheck.Mz_Rk : rhsCheck.My_Rk, 3);
            }
        }

        [Fact]
        public void RhsUtilisationFactorScalesTheLoadUpToTheInteractionLimit()
        {
            // RHS 300 x 200 x 10, S355, n = 0.6 with small moments: a 10% growth step passes N_Rd first.
            var input = Member(355e6, 3, 0);
            input.Set_RHS_Properties(ERHS_finishing.hotrolled, 0.3, 0.2, 0.01);
            input.SetCS_Res_Method(ECrossSection_Res_Method.Eurocode);
            var values = new CCrossSection_Values(input);
            // Resistances without partial factors: N_Rd = A f_y and M_Rd = W_pl f_y about each
            // axis.
            double nRd = values.Area * 355e6, myRd = values.W_y_pl * 355e6, mzRd = values.W_z_pl * 355e6;
            var load = new SCrossSectionLoad_Data();
            load.SetCS_Load(-0.6 * nRd, 0.02 * myRd, 0.01 * mzRd, 0, 0);
            var classes = Classify(input, load.N_Ed, load.My_Ed, load.Mz_Ed);
            // The factor is expected to exceed the axial ratio 0.6 because the moments add to it,
            // and dividing the load by it should put the load exactly on the interaction limit.
            double factor = new CSCheck().ExecuteAutomated_CSCheck_ReturnUFactor(input, values, load, classes);
            Assert.True(factor > 0.6);
            var limit = new SCrossSectionLoad_Data();
            limit.SetCS_Load(load.N_Ed / factor, load.My_Ed / factor, load.Mz_Ed / factor, 0, 0);
            Assert.Equal(1, new CSCheck().ExecuteAutomated_CSCheck_ReturnUtil(input, values, limit, classes), 5);

            // n = 0.96 is past 1/sqrt(1.13): the exponent stays at its cap of 6, and 0.2 M_pl about each axis fails.
            load.SetCS_Load(-0.96 * nRd, 0.2 * myRd, 0.2 * mzRd, 0, 0);
            Assert.True(new CSCheck().ExecuteAutomated_CSCheck_ReturnUtil(input, values, load, classes) > 1);
        }

        [Fact]
        public void McrFileGivesBothMomentsInNmAndAMissingFileThrows()
        {
            string path = Path.GetTempFileName();
            // Two lines in kNm: the first is read as M_cr, the second as M_cr for uniform bending,
            // each times 1000.
            File.WriteAllText(path, "2315.7\n1014.6\n");
            var input = Member(235e6, 3, 0);
            input.SetPathofLTBeam(path);
            Assert.Equal(2315.7e3, Get_LTBeamMcr.GetLTB_Mcrit(input, null), 6);
            Assert.Equal(1014.6e3, Get_LTBeamMcr.GetLTB_Mcrit_UniformBending(input, null), 6);
            File.Delete(path);
            // Once the file is deleted the same path must raise FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => Get_LTBeamMcr.GetLTB_Mcrit(input, null));
        }

        static double Kc(double myLeft, double myRight, double qz)
        {
            var input = Member(235e6, 1, 0);
            input.Set_IH_properties(EIH_finishing.welded, 0.3, 0.15, 0.0071, 0.0107, 0);
            input.Set_Loading(0, myLeft, myRight, 0, 0, qz, 0, 0, 0, 0);
            return Calculations.Get_max_kc(input, new CCrossSection_Values(input), new SSystem_Data());
        }

        [Fact]
        public void KcTableReadsTheRightRowsAndColumns()
        {
            // 1 / 1.33 = 0.752.
            Assert.Equal(1 / 1.33, Kc(0, 100e3, 0), 9);       // linear moment, psi = 0
            Assert.Equal(1.00, Kc(100e3, 100e3, 16), 9);      // psi = +1, eta = 50: column 0
            Assert.Equal(0.87, Kc(40e3, 100e3, 8), 9);        // psi = 0.4, eta = 100: row 0
            Assert.Equal(0.74, Kc(0, 100e3, -80e3), 9);       // psi = 0, eta = -10: row -10
        }
    }
}
