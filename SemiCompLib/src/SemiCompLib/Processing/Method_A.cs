/*
 * Computes four interaction factors (k_yy, k_yz, k_zy, k_zz) for a member under axial force
 * combined with bending about both axes, together with the intermediate values used to reach them.
 * All the work happens in the constructor: it derives design moments, a lateral-torsional
 * slenderness and equivalent moment factors, then section-class-dependent plastic factors, and
 * finally combines them into the four k values. GetCmFactors runs a Statics analysis of the member
 * to get deflections and moments, and passes them to GetCmFactor, which picks a Cm formula from
 * the load pattern. The results are fixed once construction ends and are read through the
 * properties and All_Values.
 */
namespace SemiCompLib.Processing
{
    using SemiCompLib.DataClasses;
    using SemiCompLib.PreProcessing;
    using System;

    /// <summary>
    /// Immutable once built: every result is computed in the constructor and there are no setters.
    /// </summary>
    public class Method_A
    {
        private const double PI = 3.1415926535897931;
        /// <summary>
        /// The four k fields are assigned exactly once, in one of the two final branches of the
        /// constructor.
        /// </summary>
        private double kYY;
        private double kYZ;
        private double kZY;
        private double kZZ;
        /// <summary>
        /// Collects intermediate values in five groups at the end of the constructor, so a caller
        /// can inspect how the k factors were reached.
        /// </summary>
        private Method1_Auxiliary_Values auxiliaryValues = new Method1_Auxiliary_Values();

        public Method_A(SInput_Data aInput, CCrossSection_Values aValue, SSystem_Data aSystem)
        {
            double cmy;
            double cmz;
            double cmLT;
            double mCrit;
            double aLT;
            // Only the magnitude of the axial force is used, so tension and compression give the
            // same factors.
            double nEd = Math.Abs(aSystem.N_Ed);
            double mPlYRd = (aValue.W_y_pl * aInput.f_yield) / aInput.gamma_M0;
            double mPlZRd = (aValue.W_z_pl * aInput.f_yield) / aInput.gamma_M0;
            double mYRd = aSystem.MyRk / aInput.gamma_M0;
            double mZRd = aSystem.MzRk / aInput.gamma_M0;
            // Characteristic section moduli recovered from the system's characteristic moments;
            // used below when the section is not class 1 or 2 and the resistance method is not
            // Eurocode.
            double wYRk = aSystem.MyRk / aInput.f_yield;
            double wZRk = aSystem.MzRk / aInput.f_yield;
            // Torsionally restrained members and non-IH sections take infinite Mcrit and aLT = 0,
            // which switches off every lateral-torsional term below.
            if (aInput.Torsion_restrained || (aInput.CS_Type != ECrossSection_Type.IH))
            {
                mCrit = double.PositiveInfinity;
                aLT = 0.0;
            }
            else
            {
                if (aInput.Mcrit_Method == EMcrit_Method.LTBeam)
                {
                    mCrit = Get_LTBeamMcr.GetLTB_Mcrit_UniformBending(aInput, aValue);
                }
                else
                {
                    mCrit = aInput.Mcrit_zero;
                }
                // aLT is clamped at zero, so a torsion constant larger than Iyy cannot make it
                // negative.
                aLT = Math.Max((1 - (aValue.I_tor / aValue.Iyy)), 0);
            }
            // With Mcrit infinite, lambda0 is 0; the limit below is infinite in the same cases, so
            // the first branch of the next test is taken.
            double lambda0 = Math.Sqrt((aSystem.MyRk / mCrit));
            CM_Values values = this.GetCmFactors(aInput, aValue, aSystem);
            double cmy0 = values.fCmy0;
            double cmz0 = values.fCmz0;
            // When nEd is zero and My_Ed is not, this is infinite and the branch below sets cmy to
            // 1; if My_Ed is also zero, the override after the branch sets cmy to 1 anyway.
            double epsilonY = (aSystem.My_Ed * aValue.Area) / (nEd * aValue.W_y_el);
            double maxKc = Calculations.Get_max_kc(aInput, aValue, aSystem);
            double c1 = 1 / Math.Pow(maxKc, 2);
            // Example: maxKc = 0.9 gives c1 ≈ 1.235, so the limit is about 0.222 times the fourth
            // root of the two axial reduction terms.
            double lambda0Limit = aInput.Torsion_restrained || (aInput.CS_Type != ECrossSection_Type.IH) ? double.PositiveInfinity : (0.2 * Math.Sqrt(c1) * Math.Pow(((1 - (nEd / aSystem.Ncr_z)) * (1 - (nEd / aSystem.Ncr_TorF))), 0.25));
            // Below the limit, lateral-torsional effects are ignored: the basic Cm values are kept
            // and cmLT is 1. Above it, cmy is raised toward 1 by the weight
            // sqrt(eps)*aLT/(1+sqrt(eps)*aLT).
            if (lambda0 <= lambda0Limit)
            {
                cmy = cmy0;
                cmz = cmz0;
                cmLT = 1.0;
            }
            else
            {
                if (double.IsInfinity(epsilonY))
                {
                    cmy = 1.0;
                }
                else
                {
                    cmy = cmy0 + ((1 - cmy0) * (((Math.Sqrt(epsilonY) * aLT) / (1 + (Math.Sqrt(epsilonY) * aLT)))));
                }
                cmz = cmz0;
                // cmLT never drops below 1.
                cmLT = Math.Max((((cmy * cmy) * aLT) / Math.Sqrt((1 - (nEd / aSystem.Ncr_z)) * (1 - (nEd / aSystem.Ncr_tor)))), 1);
            }
            // These overrides run after cmLT has been computed, so cmLT still reflects the
            // unrestrained cmy.
            if (aInput.StrongBending_restrained || ((aSystem.My_Ed == 0)))
            {
                cmy = 1;
                cmy0 = 1;
            }
            if (aInput.WeakBending_restrained || ((aSystem.Mz_Ed == 0)))
            {
                cmz = 1;
                cmz0 = 1;
            }
            // The larger of the two flexural slendernesses drives every C factor below.
            double lambdaMax = Math.Max(aSystem.Lambda_y, aSystem.Lambda_z);
            // Example: nEd/Ncr_y = 0.2 and Chi_y = 0.8 give muY = 0.8 / 0.84 ≈ 0.952.
            double muY = (1 - (nEd / aSystem.Ncr_y)) / (1 - ((aSystem.Chi_y * nEd) / aSystem.Ncr_y));
            double muZ = (1 - (nEd / aSystem.Ncr_z)) / (1 - ((aSystem.Chi_z * nEd) / aSystem.Ncr_z));
            double wY;
            double wZ;
            double bLT;
            double cLT;
            double dLT;
            double eLT;
            double cYY;
            double cYZ;
            double cZY;
            double cZZ;
            // The plastic-to-elastic modulus ratios are capped at 1.5. For example, W_pl/W_el =
            // 1.14 gives w = 1.14.
            if (aSystem.MemberClass == 1 || (aSystem.MemberClass == 2))
            {
                wY = Math.Min((aValue.W_y_pl / aValue.W_y_el), 1.5);
                wZ = Math.Min((aValue.W_z_pl / aValue.W_z_el), 1.5);
            }
            else if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
            {
                wY = wZ = 1;
            }
            else
            {
                wY = Math.Min((wYRk / aValue.W_y_el), 1.5);
                wZ = Math.Min((wZRk / aValue.W_z_el), 1.5);
            }
            // Ratio of the axial force to the plastic axial resistance of the section.
            double nPl = nEd / ((aValue.Area * aInput.f_yield) / aInput.gamma_M0);
            // bLT through eLT stay zero for torsionally restrained or non-IH members, which
            // removes their terms from the C factors.
            if (aInput.Torsion_restrained || (aInput.CS_Type != ECrossSection_Type.IH))
            {
                bLT = 0.0;
                cLT = 0.0;
                dLT = 0.0;
                eLT = 0.0;
            }
            else
            {
                bLT = ((0.5 * aLT) * Math.Pow(lambda0, 2)) * aSystem.My_Ed * aSystem.Mz_Ed / ((aSystem.Chi_LT_mod * mPlYRd) * mPlZRd);
                if ((aSystem.MemberClass == 1) || (aSystem.MemberClass == 2))
                {
                    // Class 3 and 4 sections below divide by mYRd and mZRd instead of the plastic
                    // design moments.
                    cLT = (((10.0 * aLT) * Math.Pow(lambda0, 2.0)) * aSystem.My_Ed) / ((((5.0 + Math.Pow(aSystem.Lambda_z, 4.0)) * cmy) * aSystem.Chi_LT_mod) * mPlYRd);
                    dLT = ((((2.0 * aLT) * lambda0) * aSystem.My_Ed) * aSystem.Mz_Ed) / ((((((0.1 + Math.Pow(aSystem.Lambda_z, 4.0)) * cmy) * aSystem.Chi_LT_mod) * mPlYRd) * cmz) * mPlZRd);
                }
                else
                {
                    cLT = (((10.0 * aLT) * Math.Pow(lambda0, 2.0)) * aSystem.My_Ed) / ((((5.0 + Math.Pow(aSystem.Lambda_z, 4.0)) * cmy) * aSystem.Chi_LT_mod) * mYRd);
                    dLT = ((((2.0 * aLT) * lambda0) * aSystem.My_Ed) * aSystem.Mz_Ed) / ((((((0.1 + Math.Pow(aSystem.Lambda_z, 4.0)) * cmy) * aSystem.Chi_LT_mod) * mYRd) * cmz) * mZRd);
                }
                // Unlike cLT and dLT, eLT divides by the plastic design moment for every section
                // class.
                eLT = (((1.7 * aLT) * lambda0) * aSystem.My_Ed) / ((((0.1 + Math.Pow(aSystem.Lambda_z, 4.0)) * cmy) * aSystem.Chi_LT_mod) * mPlYRd);
            }
            // Each C factor is kept above a floor given by elastic-to-plastic modulus ratios, so a
            // large nPl cannot push it arbitrarily low.
            if (aSystem.MemberClass == 1 || (aSystem.MemberClass == 2))
            {
                cYY = Math.Max((1 + ((wY - 1) * (((2 - (1.6 / wY * cmy * cmy * lambdaMax) - (1.6 / wY * cmy * cmy * lambdaMax * lambdaMax)) * nPl) - bLT))), (aValue.W_y_el / aValue.W_y_pl));
                cYZ = Math.Max((1 + ((wZ - 1) * (((2 - ((14 * cmz * cmz * lambdaMax * lambdaMax) / Math.Pow(wZ, 5))) * nPl) - cLT))), (0.6 * Math.Sqrt((wZ / wY)) * aValue.W_z_el / aValue.W_z_pl));
                cZY = Math.Max((1 + ((wY - 1) * (((2 - ((14 * cmy * cmy * lambdaMax * lambdaMax) / Math.Pow(wY, 5))) * nPl) - dLT))), (0.6 * Math.Sqrt((wY / wZ)) * aValue.W_y_el / aValue.W_y_pl));
                cZZ = Math.Max((1 + ((wZ - 1) * (2 - (1.6 / wZ * cmz * cmz * lambdaMax) - (1.6 / wZ * cmz * cmz * lambdaMax * lambdaMax) - eLT) * nPl)), (aValue.W_z_el / aValue.W_z_pl));
            }
            else
            {
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                {
                    cYY = 1.0;
                    cYZ = 0.6;
                    cZY = 0.6;
                    cZZ = 1.0;
                }
                else
                {
                    cYY = 1.0;
                    cYZ = Math.Max((1 + ((wZ - 1) * (((2 - ((14 * cmz * cmz * lambdaMax * lambdaMax) / Math.Pow(wZ, 5))) * nPl) - cLT))), (0.6 * Math.Sqrt((wZ / wY)) * aValue.W_z_el / wZRk));
                    cZY = Math.Max((1 + ((wY - 1) * (((2 - ((14 * cmy * cmy * lambdaMax * lambdaMax) / Math.Pow(wY, 5))) * nPl) - dLT))), (0.6 * Math.Sqrt((wY / wZ)) * aValue.W_y_el / wYRk));
                    cZZ = 1.0;
                }
            }
            // Class 1 and 2 sections, and any section using the non-Eurocode resistance method,
            // divide by the C factors. The remaining case leaves out cYY, cYZ and cZY.
            if (aSystem.MemberClass == 1 || (aSystem.MemberClass == 2) || (aInput.CS_Res_Method != ECrossSection_Res_Method.Eurocode))
            {
                this.kYY = ((cmy * cmLT) * muY) / ((1 - (nEd / aSystem.Ncr_y)) * cYY);
                this.kYZ = (cmz * muY * 0.6 * Math.Sqrt((wZ / wY))) / ((1 - (nEd / aSystem.Ncr_z)) * cYZ);
                this.kZY = (cmy * cmLT * muZ * 0.6 * Math.Sqrt((wY / wZ))) / ((1 - (nEd / aSystem.Ncr_y)) * cZY);
                this.kZZ = (cmz * muZ) / ((1 - (nEd / aSystem.Ncr_z)) * cZZ);
            }
            else
            {
                // In this branch cZZ is 1.0, so the division in kZZ does not change the value.
                this.kYY = ((cmy * cmLT) * muY) / (1 - (nEd / aSystem.Ncr_y));
                this.kYZ = (cmz * muY) / (1 - (nEd / aSystem.Ncr_z));
                this.kZY = (cmy * cmLT) * muZ / (1 - (nEd / aSystem.Ncr_y));
                this.kZZ = (cmz * muZ) / (1 - (nEd / aSystem.Ncr_z)) / cZZ;
            }
            // The call order only affects how the values are grouped in auxiliaryValues; every
            // value is final by this point.
            this.auxiliaryValues.SetGroup1_Values(muY, muZ, wY, wZ, nPl, epsilonY);
            this.auxiliaryValues.SetGroup2_Values(aLT, bLT, cLT, dLT, eLT);
            this.auxiliaryValues.SetGroup3_Values(lambdaMax, lambda0, aSystem.Lambda_LT, lambda0Limit, mCrit);
            this.auxiliaryValues.SetGroup4_Values(c1, cYY, cYZ, cZY, cZZ);
            this.auxiliaryValues.SetGroup5_Values(cmy0, cmz0, cmy, cmz, cmLT);
        }

        /// <summary>
        /// Returns the basic Cm factors: the single Cm about y, and the largest Cm about z over the
        /// laterally restrained segments.
        /// </summary>
        private CM_Values GetCmFactors(SInput_Data aInput, CCrossSection_Values aValue, SSystem_Data aSystem)
        {
            double nEd = Math.Abs(aSystem.N_Ed);
            CM_Values values = new CM_Values();
            double cmy = 1;
            double cmz = 1;
            Statics statics = new Statics();
            statics.SetSystemProperties(aInput, aValue);
            // Extreme deflection and moment are sampled with the point counts shown, and only
            // their magnitudes are used.
            double maxDeltaZ = Math.Abs(statics.FindMaxDelta_z(315));
            double maxMy = Math.Abs(statics.FindMaxMy(315));
            cmy = this.GetCmFactor(nEd, aInput.q_z_Ed, aInput.M_y_left_Ed, aInput.M_y_right_Ed, aInput.P_z_Ed, maxDeltaZ, aInput.E_modul * aValue.Iyy, aSystem.Ncr_y, aSystem.Lcr_y, maxMy);
            double maxCmz = 0;
            // With no intermediate lateral restraints, one Cm about z is found over the range 0 to
            // Lcr_z using the full end moments and point load.
            if (aInput.N_restr == 0)
            {
                double maxDeltaY = Math.Abs(statics.FindMaxDeltay_Range(63, 0, aSystem.Lcr_z));
                double maxMz = Math.Abs(statics.FindMaxMz_Range(63, 0, aSystem.Lcr_z));
                cmz = this.GetCmFactor(nEd, aInput.q_y_Ed, aInput.M_z_left_Ed, aInput.M_z_right_Ed, aInput.P_y_Ed, maxDeltaY, aInput.E_modul * aValue.Izz, aSystem.Ncr_z, aSystem.Lcr_z, maxMz);
                maxCmz = cmz;
            }
            else
            {
                // Runs N_restr + 1 times. Each segment's end moments are read from the section
                // forces at its two ends, and the point load is passed through only as described
                // below.
                for (int segment = 0; segment <= aInput.N_restr; segment++)
                {
                    int segmentCount = aInput.N_restr + 1;
                    double segmentLength = aSystem.Lcr_z;
                    double segmentDeltaY = Math.Abs(statics.FindMaxDeltay_Range(63, segmentLength * segment, segmentLength * (segment + 1.0)));
                    double segmentMz = Math.Abs(statics.FindMaxMz_Range(63, segmentLength * segment, segmentLength * (segment + 1.0)));
                    SCrossSectionLoad_Data startForces = statics.objCalculate_CSForces(segmentLength * segment);
                    double startMz = startForces.Mz_Ed;
                    double endMz = statics.objCalculate_CSForces(segmentLength * (segment + 1.0)).Mz_Ed;
                    // With an even segment count no segment gets the point load. With an odd count
                    // only the middle one gets it: segment == N_restr - segment means segment is
                    // N_restr / 2, e.g. segment 1 of 3 when N_restr is 2.
                    if ((segmentCount % 2) == 0)
                    {
                        cmz = this.GetCmFactor(nEd, aInput.q_y_Ed, startMz, endMz, 0, segmentDeltaY, aInput.E_modul * aValue.Izz, aSystem.Ncr_z, segmentLength, segmentMz);
                    }
                    else if (segment == (aInput.N_restr - segment))
                    {
                        cmz = this.GetCmFactor(nEd, aInput.q_y_Ed, startMz, endMz, aInput.P_y_Ed, segmentDeltaY, aInput.E_modul * aValue.Izz, aSystem.Ncr_z, segmentLength, segmentMz);
                    }
                    else
                    {
                        cmz = this.GetCmFactor(nEd, aInput.q_y_Ed, startMz, endMz, 0, segmentDeltaY, aInput.E_modul * aValue.Izz, aSystem.Ncr_z, segmentLength, segmentMz);
                    }
                    // maxCmz starts at 0, so the largest segment value is kept even when some
                    // segments return 0.
                    if (cmz > maxCmz)
                    {
                        maxCmz = cmz;
                    }
                }
            }
            values.fCmy0 = cmy;
            values.fCmz0 = maxCmz;
            return values;
        }

        /// <summary>
        /// Picks a Cm formula from which loads are nonzero: end moments only, point load only,
        /// distributed load only, no load, or any mix.
        /// </summary>
        private double GetCmFactor(double N_Ed, double q_Ed, double M_left_Ed, double M_right_Ed, double P_Ed, double max_delta_Ed, double EI, double Ncr, double Lcr, double Max_My_Ed)
        {
            double cm = 0;
            double nAbs = Math.Abs(N_Ed);
            if ((q_Ed == 0) && (P_Ed == 0) && ((M_left_Ed != 0) || (M_right_Ed != 0)))
            {
                double largerMoment;
                double smallerMoment;
                // When both end moments have equal magnitude, the right one counts as the larger.
                if (Math.Abs(M_left_Ed) > Math.Abs(M_right_Ed))
                {
                    largerMoment = M_left_Ed;
                    smallerMoment = M_right_Ed;
                }
                else
                {
                    smallerMoment = M_left_Ed;
                    largerMoment = M_right_Ed;
                }
                // Example: M_left = 100 and M_right = -50 give psi = -0.5, so cm = 0.685 +
                // 0.36*(-0.83)*N/Ncr; at N/Ncr = 0.2 this is about 0.625.
                double psi = smallerMoment / largerMoment;
                cm = (0.79 + (0.21 * psi)) + ((0.36 * (psi - 0.33)) * nAbs / Ncr);
            }
            else if ((q_Ed == 0) && (P_Ed != 0) && (M_left_Ed == 0) && (M_right_Ed == 0))
            {
                // A point load alone lowers Cm as the axial ratio grows, and a distributed load
                // alone raises it slightly.
                cm = 1 - (0.18 * nAbs / Ncr);
            }
            else if ((q_Ed != 0) && (P_Ed == 0) && (M_left_Ed == 0) && (M_right_Ed == 0))
            {
                cm = 1 + (0.03 * nAbs / Ncr);
            }
            else if ((q_Ed == 0) && (P_Ed == 0) && (M_left_Ed == 0) && (M_right_Ed == 0))
            {
                // With no transverse load and no end moment, Cm is 0, which then makes the
                // corresponding k factor 0 unless an override sets Cm to 1.
                cm = 0;
            }
            else
            {
                // The result is 1 + (pi^2*EI*delta/(L^2*M) - 1)*N/Ncr, which becomes infinite or
                // NaN when Max_My_Ed is zero.
                cm = 1 + ((((PI * PI * EI) * Math.Abs(max_delta_Ed)) / ((Lcr * Lcr) * Math.Abs(Max_My_Ed)) - 1) * nAbs / Ncr);
            }
            return cm;
        }

        public double k_yy
        {
            get
            {
                return this.kYY;
            }
        }

        public double k_yz
        {
            get
            {
                return this.kYZ;
            }
        }

        public double k_zy
        {
            get
            {
                return this.kZY;
            }
        }

        public double k_zz
        {
            get
            {
                return this.kZZ;
            }
        }

        /// <summary>
        /// Gives access to the same instance that the constructor filled, not a copy, because the
        /// type is a class.
        /// </summary>
        public Method1_Auxiliary_Values All_Values
        {
            get
            {
                return this.auxiliaryValues;
            }
        }

        /// <summary>
        /// Carries the two basic Cm values from GetCmFactors back to the constructor.
        /// </summary>
        protected struct CM_Values
        {
            public double fCmy0;
            public double fCmz0;
        }
    }
}
