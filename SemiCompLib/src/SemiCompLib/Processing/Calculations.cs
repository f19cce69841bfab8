/*
 * Provides static helpers for member buckling checks: Euler and torsional critical forces, their
 * combined flexural-torsional value, the reduction factor chi, and a moment-distribution factor
 * k_c. Get_max_kc creates a Statics object and samples My_Ed at the ends and the middle of the
 * whole span, or of each segment between restraints. It picks a load type from which design loads
 * are nonzero and passes each sample triple to CalculateK_c. CalculateK_c either interpolates one
 * of two tables by the ratios psi and eta, or uses a closed formula for the linear-moment case.
 * The other formulas keep no state, and the tables are only read.
 */
using System;
using System.Linq;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;

namespace SemiCompLib.Processing
{
    /// <summary>
    /// class which has functions for calculating systmem properities
    /// </summary>
    public static class Calculations
    {
        /// <summary>
        /// Eta breakpoints, falling from 50 to -50. CalculateK_c relies on this descending order
        /// when it scans for the first entry below eta, and row r of each k table belongs to
        /// etaValues[r].
        /// </summary>
        private static double[] etaValues = new double[] { 50.0, 10.0, 5.0, 2.0, 3.0 / 2.0, 1.0, 1.0 / 2.0, 0.0, -0.1, -0.2, -0.3, -0.4, -0.5, -0.6, -0.7, -0.8, -0.9, -1.0, -1.1, -1.2, -1.3, -1.4, -1.5, -1.6, -1.7, -1.8, -1.9, -2.0, -5.0, -10.0, -50.0 };
        /// <summary>
        /// Psi breakpoints, falling from 1.0 to -1.0 in steps of 0.2; column c of each k table
        /// belongs to psiValues[c].
        /// </summary>
        private static double[] psiValues = new double[] { 1.0, 0.8, 0.6, 0.4, 0.2, 0.0, -0.2, -0.4, -0.6, -0.8, -1.0 };
        /// <summary>
        /// k_c values for a point load, indexed [eta row, psi column]. The table must keep as many
        /// rows as etaValues and as many columns as psiValues, or the lookups in CalculateK_c go
        /// out of range.
        /// </summary>
        private static double[,] kValues_PointLoad = new double[,] { { 1.0, 0.96, 0.92, 0.87, 0.82, 0.77, 0.72, 0.67, 0.66, 0.66, 0.65 }, { 0.99, 0.99, 0.94, 0.90, 0.85, 0.80, 0.75, 0.69, 0.68, 0.68, 0.67 }, { 0.98, 0.98, 0.97, 0.93, 0.89, 0.84, 0.79, 0.73, 0.71, 0.70, 0.70 }, { 0.96, 0.95, 0.95, 0.95, 0.94, 0.94, 0.89, 0.84, 0.79, 0.77, 0.76 }, { 0.95, 0.95, 0.94, 0.94, 0.93, 0.93, 0.92, 0.90, 0.85, 0.80, 0.80 }, { 0.93, 0.92, 0.92, 0.92, 0.92, 0.91, 0.91, 0.91, 0.91, 0.92, 0.92 }, { 0.9, 0.9, 0.9, 0.89, 0.89, 0.89, 0.89, 0.89, 0.88, 0.88, 0.88 }, { 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86 }, { 0.85, 0.85, 0.85, 0.85, 0.85, 0.86, 0.86, 0.86, 0.86, 0.86, 0.86 }, { 0.83, 0.83, 0.83, 0.84, 0.84, 0.85, 0.85, 0.85, 0.86, 0.86, 0.86 }, { 0.81, 0.82, 0.82, 0.83, 0.83, 0.84, 0.85, 0.85, 0.86, 0.86, 0.87 }, { 0.79, 0.80, 0.81, 0.81, 0.82, 0.83, 0.84, 0.85, 0.85, 0.86, 0.87 }, { 0.77, 0.78, 0.79, 0.80, 0.82, 0.83, 0.85, 0.86, 0.86, 0.87, 0.88 }, { 0.62, 0.66, 0.72, 0.77, 0.80, 0.82, 0.84, 0.85, 0.86, 0.87, 0.88 }, { 0.56, 0.56, 0.61, 0.67, 0.73, 0.79, 0.83, 0.85, 0.87, 0.88, 0.89 }, { 0.56, 0.53, 0.54, 0.59, 0.65, 0.71, 0.77, 0.83, 0.89, 0.90, 0.90 }, { 0.59, 0.57, 0.54, 0.53, 0.57, 0.64, 0.71, 0.77, 0.84, 0.88, 0.91 }, { 0.62, 0.58, 0.54, 0.52, 0.54, 0.59, 0.66, 0.72, 0.8, 0.85, 0.92 }, { 0.66, 0.62, 0.57, 0.54, 0.54, 0.57, 0.63, 0.68, 0.76, 0.83, 0.89 }, { 0.7, 0.66, 0.60, 0.55, 0.54, 0.55, 0.6, 0.65, 0.73, 0.8, 0.87 }, { 0.73, 0.69, 0.63, 0.57, 0.55, 0.54, 0.57, 0.61, 0.69, 0.77, 0.83 }, { 0.74, 0.7, 0.64, 0.58, 0.56, 0.54, 0.55, 0.6, 0.66, 0.74, 0.81 }, { 0.75, 0.7, 0.64, 0.59, 0.56, 0.54, 0.55, 0.59, 0.65, 0.73, 0.8 }, { 0.76, 0.72, 0.65, 0.60, 0.57, 0.55, 0.55, 0.58, 0.64, 0.72, 0.8 }, { 0.77, 0.74, 0.66, 0.61, 0.58, 0.56, 0.55, 0.58, 0.63, 0.70, 0.78 }, { 0.79, 0.77, 0.68, 0.63, 0.59, 0.56, 0.56, 0.57, 0.62, 0.69, 0.76 }, { 0.8, 0.79, 0.69, 0.64, 0.60, 0.57, 0.56, 0.57, 0.61, 0.67, 0.75 }, { 0.81, 0.81, 0.70, 0.65, 0.61, 0.58, 0.56, 0.56, 0.60, 0.66, 0.74 }, { 0.93, 0.89, 0.83, 0.77, 0.72, 0.67, 0.64, 0.61, 0.60, 0.62, 0.65 }, { 0.99, 0.95, 0.90, 0.86, 0.79, 0.74, 0.70, 0.67, 0.64, 0.64, 0.65 }, { 1.00, 0.96, 0.91, 0.86, 0.82, 0.77, 0.72, 0.68, 0.65, 0.65, 0.65 } };
        /// <summary>
        /// k_c values for a distributed load, laid out exactly like kValues_PointLoad so the same
        /// indices work on both.
        /// </summary>
        private static double[,] kValues_DistributedLoad = new double[,] { { 1.00, 0.96, 0.92, 0.87, 0.83, 0.77, 0.72, 0.67, 0.66, 0.66, 0.65 }, { 0.99, 0.98, 0.95, 0.91, 0.86, 0.81, 0.76, 0.70, 0.68, 0.68, 0.67 }, { 0.99, 0.98, 0.97, 0.94, 0.90, 0.85, 0.80, 0.75, 0.71, 0.70, 0.70 }, { 0.98, 0.98, 0.97, 0.96, 0.94, 0.92, 0.90, 0.86, 0.82, 0.78, 0.76 }, { 0.97, 0.97, 0.97, 0.96, 0.95, 0.93, 0.92, 0.89, 0.86, 0.83, 0.79 }, { 0.97, 0.97, 0.97, 0.96, 0.96, 0.95, 0.94, 0.93, 0.93, 0.91, 0.89 }, { 0.96, 0.96, 0.96, 0.96, 0.96, 0.95, 0.94, 0.94, 0.94, 0.93, 0.92 }, { 0.94, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94 }, { 0.93, 0.93, 0.93, 0.93, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94, 0.94 }, { 0.92, 0.92, 0.92, 0.92, 0.93, 0.93, 0.93, 0.93, 0.94, 0.94, 0.94 }, { 0.91, 0.91, 0.92, 0.92, 0.93, 0.93, 0.93, 0.93, 0.94, 0.94, 0.94 }, { 0.9, 0.9, 0.91, 0.91, 0.92, 0.92, 0.92, 0.92, 0.93, 0.93, 0.93 }, { 0.89, 0.91, 0.91, 0.91, 0.92, 0.92, 0.92, 0.92, 0.92, 0.92, 0.92 }, { 0.71, 0.77, 0.84, 0.87, 0.89, 0.91, 0.92, 0.92, 0.92, 0.92, 0.92 }, { 0.57, 0.64, 0.70, 0.77, 0.82, 0.87, 0.89, 0.91, 0.92, 0.92, 0.92 }, { 0.47, 0.52, 0.59, 0.67, 0.73, 0.80, 0.86, 0.90, 0.92, 0.92, 0.92 }, { 0.47, 0.46, 0.50, 0.58, 0.65, 0.73, 0.80, 0.87, 0.90, 0.90, 0.90 }, { 0.50, 0.48, 0.46, 0.51, 0.58, 0.66, 0.73, 0.81, 0.87, 0.89, 0.89 }, { 0.54, 0.51, 0.48, 0.49, 0.54, 0.61, 0.69, 0.77, 0.83, 0.87, 0.88 }, { 0.57, 0.54, 0.50, 0.47, 0.51, 0.56, 0.64, 0.73, 0.80, 0.84, 0.87 }, { 0.61, 0.56, 0.52, 0.47, 0.49, 0.53, 0.61, 0.70, 0.77, 0.82, 0.86 }, { 0.64, 0.59, 0.55, 0.49, 0.48, 0.51, 0.58, 0.67, 0.74, 0.79, 0.85 }, { 0.67, 0.62, 0.57, 0.51, 0.47, 0.49, 0.56, 0.64, 0.71, 0.77, 0.84 }, { 0.69, 0.64, 0.59, 0.52, 0.48, 0.50, 0.55, 0.63, 0.69, 0.76, 0.83 }, { 0.71, 0.66, 0.6, 0.54, 0.50, 0.51, 0.55, 0.61, 0.68, 0.74, 0.82 }, { 0.74, 0.69, 0.62, 0.55, 0.51, 0.51, 0.54, 0.6, 0.66, 0.73, 0.81 }, { 0.76, 0.71, 0.63, 0.57, 0.53, 0.52, 0.54, 0.58, 0.65, 0.71, 0.80 }, { 0.78, 0.73, 0.65, 0.58, 0.54, 0.53, 0.53, 0.57, 0.63, 0.70, 0.79 }, { 0.91, 0.86, 0.80, 0.74, 0.70, 0.65, 0.62, 0.59, 0.58, 0.61, 0.67 }, { 0.99, 0.95, 0.89, 0.84, 0.79, 0.74, 0.70, 0.66, 0.63, 0.62, 0.65 }, { 1.00, 0.96, 0.91, 0.86, 0.82, 0.77, 0.72, 0.68, 0.65, 0.65, 0.65 } };

        #region static methods for easy manipulation
        /// <summary>
        /// Calculates the N_crit for a bar
        /// </summary>
        /// <param name="L">Length of the column</param>
        /// <param name="EI">EI value</param>
        /// <returns></returns>
        public static double CalculateN_crit(double L, double EI)
        {
            // Euler formula pi²·EI/L². For example, EI = 1000 and L = 10 give 9.8696·1000/100 ≈
            // 98.7. With double arithmetic, L = 0 yields infinity rather than an exception.
            double retVal = System.Math.Pow(System.Math.PI, 2) * EI / System.Math.Pow(L, 2);
            return retVal;
        }

        /// <summary>
        /// Calculates the N_cr_tor
        /// </summary>
        /// <param name="aLength">length of the bar</param>
        /// <param name="aArea">area of the cross section</param>
        /// <param name="aIyy">moment of intertia around y axis</param>
        /// <param name="aIzz">moment of intertia around z axis</param>
        /// <param name="aI_t">tortion moment</param>
        /// <param name="aI_w">warping constant</param>
        /// <param name="aE_Modul">material coefficient</param>
        /// <returns></returns>
        public static double CalculateNcr_tor(double aLength, double aArea, double aIyy, double aIzz, double aI_t, double aI_w, double aE_Modul)
        {
            double retVal = 0.0;
            // The shear modulus is derived from the elastic modulus with the fixed divisor 2.6, so
            // no separate shear input is needed.
            double sheerModul = aE_Modul / 2.6;

            // Sum of both radii of gyration squared, (Iyy + Izz)/A, which divides both terms
            // below; a zero area makes it infinite or NaN.
            double I = (aIyy / aArea) + (aIzz / aArea);

            // By precedence this equals (G·I_t + pi²·E·I_w/L²)/I. Only the warping part falls with
            // length, so long bars tend toward G·I_t/I.
            retVal = ((System.Math.PI * System.Math.PI) / (aLength * aLength)) * aE_Modul * aI_w / I + sheerModul * aI_t / I;

            return retVal;
        }

        /// <summary>
        /// calculates the n_cr_tflex
        /// </summary>
        /// <param name="aNcr_y">N_cr_y</param>
        /// <param name="aNcr_tor">N_cr_tor</param>
        /// <returns></returns>
        public static double CalculateNcr_tflex(double aNcr_y, double aNcr_tor)
        {
            // The radicand equals (Ny − Ntor)², so the result is the smaller of the two inputs.
            // For example, Ny = 1000 and Ntor = 600 give 0.5·(1600 − 400) = 600.
            double retVal = 0.5 * (aNcr_y + aNcr_tor - System.Math.Sqrt((aNcr_y + aNcr_tor) * (aNcr_y + aNcr_tor)
                               - 4 * aNcr_y * aNcr_tor));
            return retVal;
        }

        /// <summary>
        /// calculates the chi-value for the cross sections
        /// </summary>
        /// <param name="lambda">the lambda_Value</param>
        /// <param name="alpha">the alpha-value</param>
        /// <returns></returns>
        public static double CalculateChi_i(double lambda, double alpha)
        {
            double chi_i;
            // Slenderness up to 0.2 gives full capacity without evaluating the curve.
            if (lambda <= 0.2)
            {
                chi_i = 1;
            }
            else
            {
                // Computes phi. For example, lambda = 1.0 and alpha = 0.34 give phi = 0.5·(1 +
                // 0.272 + 1) = 1.136, and chi = 1/(1.136 + √0.2905) ≈ 0.597.
                double temp = 0.5 * (1 + alpha * (lambda - 0.2) + System.Math.Pow(lambda, 2));
                // For alpha ≥ 0 the root is real, because phi − lambda = 0.5·((1 − lambda)² +
                // alpha·(lambda − 0.2)) ≥ 0. Min caps the factor at 1.
                chi_i = System.Math.Min(1 / (temp + System.Math.Sqrt(temp * temp - lambda * lambda)), 1);
            }
            return chi_i;
        }

        /// <summary>
        /// calculates the k_Value
        /// </summary>
        /// <param name="aM_1">moment at the first end</param>
        /// <param name="aM_2">moment at the second end</param>
        /// <param name="aM_3">moment in the middle</param>
        /// <param name="aLoad_type">type of the load</param>
        /// <returns></returns>
        private static double CalculateK_c(double aM_1, double aM_2, double aM_3, Load_Type aLoad_type)
        {
            double retVal = 1;
            double smaller, greater, third;
            // Mid-span moment minus the mean of the end moments, which isolates the part caused by
            // load along the span; a straight moment line gives 0.
            third = aM_3 - 0.5 * (aM_1 + aM_2);
            // On equal magnitudes, aM_2 is taken as the governing end moment.
            if (System.Math.Abs(aM_1) > System.Math.Abs(aM_2))
            {
                greater = aM_1;
                smaller = aM_2;
            }
            else
            {
                greater = aM_2;
                smaller = aM_1;
            }

            // Because smaller never exceeds greater in magnitude, psi lies in [-1, 1]. Two zero
            // end moments are treated as psi = 1.
            double psi = (greater == 0.0 ? 1 : (smaller / greater));
            // A zero span part makes eta infinite, which is handled below by the eta ≥ 50 branch.
            double eta = (third == 0.0 ? double.PositiveInfinity : (greater / third));

            // Only these two load types use the tables; any other type uses the closed formula in
            // the else branch.
            if (aLoad_type == Load_Type.distributed_load || aLoad_type == Load_Type.point_load)
            {
                double[,] k_array = (aLoad_type == Load_Type.point_load ? kValues_PointLoad : kValues_DistributedLoad);

                int index_third = 0;
                int index_g1 = 0;

                if (eta == double.PositiveInfinity)
                {
                    index_third = etaValues.Length - 1;
                }
                else
                {
                    // Advances to the first breakpoint below eta, or stops at the last. For eta =
                    // 0.75 it stops at index 6 (0.5), so rows 6 and 5 (0.5 and 1.0) bracket it.
                    // Any eta below 50 moves at least one step, so index_third is at least 1.
                    while (eta <= etaValues[index_third])
                    {
                        if (index_third >= etaValues.Length - 1)
                        {

                            break;
                        }
                        index_third++;
                    }
                }

                // Psi columns fall from 1.0 to -1.0. The loop stops at the first column below psi,
                // so index_g1 is at least 1; psi = +1 reads column 0 and psi = -1 the last column,
                // the exact columns the |psi| == 1 checks below use instead of interpolating.
                while (psi <= psiValues[index_g1])
                {
                    if (index_g1 >= psiValues.Length - 1)
                    {
                        break;
                    }
                    index_g1++;
                }
                if (psi == 1) index_g1 = 0;

                // Large positive eta, including infinity, reads only the first table row and
                // interpolates along psi. For a point load with psi = 0.5 (columns 3 and 2, values
                // 0.87 and 0.92) this gives 0.87 + (0.5 − 0.4)·0.05/0.2 = 0.895.
                if (eta >= 50)
                {
                    if (System.Math.Abs(psi) == 1)
                    {
                        retVal = k_array[0, index_g1];
                    }
                    else
                    {
                        retVal = Interpolate(psi, psiValues[index_g1], psiValues[index_g1 - 1],
                                  k_array[0, index_g1], k_array[0, index_g1 - 1]);
                    }
                }
                else if (eta <= -50)
                {
                    // Large negative eta uses the same first-row lookup as the positive case.
                    if (System.Math.Abs(psi) == 1)
                    {
                        retVal = k_array[0, index_g1];
                    }
                    else
                    {
                        retVal = Interpolate(psi, psiValues[index_g1], psiValues[index_g1 - 1],
                                  k_array[0, index_g1], k_array[0, index_g1 - 1]);
                    }
                }
                else
                {

                    // Here eta lies strictly between −50 and 50, so index_third ≥ 1 and the row
                    // above is valid. Bilinear interpolation uses the four surrounding table
                    // entries.
                    if (System.Math.Abs(psi) != 1)
                    {
                        retVal = Interpolate2D(psi, eta,
                                    psiValues[index_g1], psiValues[index_g1 - 1],
                                    etaValues[index_third], etaValues[index_third - 1],
                                    k_array[index_third, index_g1],
                                    k_array[index_third, index_g1 - 1],
                                    k_array[index_third - 1, index_g1],
                                    k_array[index_third - 1, index_g1 - 1]);

                    }
                    else
                    {
                        // At psi = ±1 the column is exact, so only the eta direction is
                        // interpolated.
                        retVal = Interpolate(eta,
                                    etaValues[index_third], etaValues[index_third - 1],
                                    k_array[index_third, index_g1],
                                    k_array[index_third - 1, index_g1]);
                    }
                }
            }
            else
            {
                // Closed form for a moment line between the ends. psi = 1 gives 1/1.0 = 1, psi = 0
                // gives ≈ 0.752, and psi = −1 gives 1/1.66 ≈ 0.602.
                retVal = 1 / (1.33 - 0.33 * psi);
            }

            return retVal;
        }

        //Calculates the max k_c value
        public static double Get_max_kc(SInput_Data aInput, CCrossSection_Values aValue, SSystem_Data aSystem)
        {
            double retValue = 0;
            double temp = 0;

            // The Statics object must have its system properties set before objCalculate_CSForces
            // is called at any position.
            Statics myStatic = new Statics();
            myStatic.SetSystemProperties(aInput, aValue);

            // Without intermediate restraints, the whole span is checked as one segment.
            if (aInput.N_restr == 0)
            {
                Load_Type myLoads;
                double M_first, M_second, M_third;
                // A nonzero distributed load takes precedence over a point load when both are
                // present.
                if (aInput.q_z_Ed != 0)
                {
                    myLoads = Load_Type.distributed_load;
                }
                else if (aInput.P_z_Ed != 0)
                {
                    myLoads = Load_Type.point_load;
                }
                else
                {
                    myLoads = Load_Type.linear_moment;
                }

                // Samples My_Ed at the left end, the right end and mid-length of the system.
                SCrossSectionLoad_Data myforces = myStatic.objCalculate_CSForces(0);
                M_first = myforces.My_Ed;
                myforces = myStatic.objCalculate_CSForces(aInput.L_System);
                M_second = myforces.My_Ed;
                myforces = myStatic.objCalculate_CSForces(aInput.L_System / 2);
                M_third = myforces.My_Ed;

                retValue = Calculations.CalculateK_c(M_first, M_second, M_third, myLoads);
                temp = retValue;

            }
            else
            {
                // Checks N_restr + 1 segments, each Lcr_z long. Segment i runs from i·Lcr_z to (i
                // + 1)·Lcr_z, and its middle is at (i + 0.5)·Lcr_z.
                for (int i = 0; i <= aInput.N_restr; ++i)
                {
                    int N_Points = aInput.N_restr + 1;

                    //get all 3 Moments
                    SCrossSectionLoad_Data myforces;
                    double M_first, M_second, M_third;

                    double left = aSystem.Lcr_z * i;
                    myforces = myStatic.objCalculate_CSForces(left);
                    M_first = myforces.My_Ed;
                    double right = aSystem.Lcr_z * (i + 1);
                    myforces = myStatic.objCalculate_CSForces(right);
                    M_second = myforces.My_Ed;
                    double middle = aSystem.Lcr_z * (i + 0.5);
                    myforces = myStatic.objCalculate_CSForces(middle);
                    M_third = myforces.My_Ed;

                    // With an even segment count, no segment receives the point-load table; each
                    // segment falls back to distributed load or linear moment.
                    if (N_Points % 2 == 0)
                    {
                        Load_Type LoadType;
                        if (aInput.q_z_Ed != 0)
                        {
                            LoadType = Load_Type.distributed_load;
                        }
                        else
                        {
                            LoadType = Load_Type.linear_moment;
                        }
                        retValue = Calculations.CalculateK_c(M_first, M_second, M_third, LoadType);
                    }
                    else
                    {
                        //here is the max
                        Load_Type LoadType;
                        // Only the middle segment of an odd count satisfies i = N_restr − i. For
                        // example, N_restr = 2 gives three segments, and only i = 1 can use the
                        // point-load table.
                        if (i == (aInput.N_restr - i))
                        {
                            if (aInput.q_z_Ed != 0)
                            {
                                LoadType = Load_Type.distributed_load;
                            }
                            else if (aInput.P_z_Ed != 0)
                            {
                                LoadType = Load_Type.point_load;
                            }
                            else
                            {
                                LoadType = Load_Type.linear_moment;
                            }
                        }
                        else
                        {
                            if (aInput.q_z_Ed != 0)
                            {
                                LoadType = Load_Type.distributed_load;
                            }
                            else
                            {
                                LoadType = Load_Type.linear_moment;
                            }
                        }
                        retValue = Calculations.CalculateK_c(M_first, M_second, M_third, LoadType);
                    }

                    // Keeps the largest factor over all segments. Because temp starts at 0, the
                    // result is never below 0.
                    if (retValue > temp)
                    {
                        temp = retValue;
                    }
                }
            }
            return temp;

        }

        private static double Interpolate(double aX, double aX1, double aX2, double aY1, double aY2)
        {
            // Linear interpolation through (aX1, aY1) and (aX2, aY2). For example, x = 0.5 between
            // 0.4 → 0.87 and 0.6 → 0.92 gives 0.895. The breakpoints must differ, or the division
            // is by zero.
            double retVal = aY1 + (aX - aX1) * (aY2 - aY1) / (aX2 - aX1);
            return retVal;
        }

        /// <summary>
        /// calculates the k_value
        /// </summary>
        /// <param name="aPsi">my_2/my_1</param>
        /// <param name="aEta">my_1/my_x</param>
        /// <param name="aPsiLow">factor psi low</param>
        /// <param name="aPsiHigh">factor psi high</param>
        /// <param name="aEtaLow">factor eta low</param>
        /// <param name="aEtaHigh">factor eta high</param>
        /// <param name="aValue1">Value 1</param>
        /// <param name="aValue2">value 2</param>
        /// <param name="aValue3">value 3</param>
        /// <param name="aValue4">value 4</param>
        /// <returns></returns>
        private static double Interpolate2D(double aPsi, double aEta, double aPsiLow, double aPsiHigh, double aEtaLow, double aEtaHigh, double aValue1, double aValue2, double aValue3, double aValue4)
        {
            // First interpolates along psi in the lower-eta row (t1) and the higher-eta row (t2),
            // then blends t1 and t2 along eta. aValue1/aValue2 come from the row at aEtaLow and
            // aValue3/aValue4 from the row at aEtaHigh.
            double t1 = Interpolate(aPsi, aPsiLow, aPsiHigh, aValue1, aValue2);
            double t2 = Interpolate(aPsi, aPsiLow, aPsiHigh, aValue3, aValue4);
            double retVal = Interpolate(aEta, aEtaLow, aEtaHigh, t1, t2);

            return retVal;
        }

        #endregion

    }
}
