using System;
using System.Linq;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;

namespace SemiCompLib.Processing
{
    //--------------------------------------------------------
    /// <summary>
    /// class to compute the cross section classification according to EC 3
    /// </summary>
    public class CClassify
    {
       /// <summary>
       /// Only used as PI / 2 to turn the neutral axis angle returned by the iteration into the
       /// line angle used in the position formulas; Find_alpha_bend uses Math.PI instead.
       /// </summary>
       const double PI = 3.141592653589793;                     //!< Circle ratio "pi"

       //------------------------------------------------------ 
        public CClassify()
        {
        }

       // ----------------------------------------------------
        public SCrossSectionClasses_Data ExecuteClassification(SInput_Data aInput, CCrossSection_Values aValues) 
        {
            // Kept in fields so that a later Reset_epsilon uses the yield strength and partial
            // factor of the most recent input; before the first call they are 0 and 1.0.
            m_f_yield = aInput.f_yield;
            m_gamma_M0 = aInput.gamma_M0;

            // Stays a default object when CS_Type matches none of the three cases, and Set_Epsilon
            // below is still applied to it.
            SCrossSectionClasses_Data res_data = new SCrossSectionClasses_Data();

            // Each branch builds its own result object; only RHS and IH depend on the loading
            // stored by Set_Loading, while CHS uses geometry and epsilon only.
            switch (aInput.CS_Type) 
            {
                case ECrossSection_Type.RHS:
                    res_data = Rsh_RectangularHollowSection(aInput, aValues); 
                    break;
                case ECrossSection_Type.CHS:
                    res_data = Chs_CircularHollowSection(aInput, aValues); 
                    break;
                case ECrossSection_Type.IH:
                    res_data = ih_IPESection(aInput, aValues); 
                    break;
            }


            // epsilon setzen 
            res_data.Set_Epsilon(m_epsilon, m_epsilon_sigma);

            return res_data;
        }

        /// <summary>
        /// True only after Reset_epsilon received a positive compressive stress; it switches the
        /// class 3 limits, and only those, from m_epsilon to m_epsilon_sigma.
        /// </summary>
        bool m_useSigmaEd
        { 
            get { return ! double.IsNaN(m_epsilon_sigma); }
        }


       //-------------------------------------------------------
        public void Set_Loading(SCrossSectionLoad_Data aCS_Load)
        {
            // Sign convention used by the alpha helpers: a negative N_Ed counts as compression,
            // e.g. N_Ed < 0 with no My_Ed gives alpha 1 for the web; moments enter the stresses
            // only by absolute value.
            m_N_Ed = aCS_Load.N_Ed;
            m_My_Ed = aCS_Load.My_Ed;
            m_Mz_Ed = aCS_Load.Mz_Ed;
        } 

       //--------------------------------------------------------
        public void Reset_epsilon(double sigma_comEd)
        {
            // Example: m_epsilon 1, f_yield / gamma_M0 = 235000000 and sigma_comEd = 117500000
            // give sqrt(2), so m_epsilon_sigma = 1.414; Math.Max keeps it from falling below
            // m_epsilon when the stress exceeds the design yield stress, and zero or negative
            // stress resets it to NaN.
            if (sigma_comEd > 0)
                m_epsilon_sigma = Math.Max(m_epsilon, m_epsilon * Math.Sqrt(m_f_yield / m_gamma_M0 / sigma_comEd));
            else
                m_epsilon_sigma = double.NaN;
        }

       //--------------------------------------------------------
        public void CalculateCS_epsilon(double f_y)
        {
            // f_y has to be in the same unit as 235000000; for example 355000000 gives sqrt(0.662)
            // = 0.814, and 235000000 gives exactly 1. A zero f_y sets epsilon to 0 instead of
            // dividing by zero, which makes every slenderness limit 0.
            if (f_y != 0)
                m_epsilon = Math.Sqrt(235000000 / f_y);
            else
                m_epsilon = 0;
        }

       //--------------------------------------------------------
        private SCrossSectionClasses_Data Chs_CircularHollowSection(SInput_Data aInput, CCrossSection_Values aValues)
        {
            // All three tube limits scale with epsilon squared; with epsilon 0.814 they are 33.1,
            // 46.4 and 59.6, so D/t = 40 lands in class 2.
            double limit_1 = 50 * Math.Pow(m_epsilon, 2);
            double limit_2 = 70 * Math.Pow(m_epsilon, 2);
            // Only the class 3 limit switches to m_epsilon_sigma when a compressive design stress
            // was set.
            double limit_3 = (m_useSigmaEd) ? 90 * Math.Pow(m_epsilon_sigma, 2) : 90 * Math.Pow(m_epsilon, 2);

            SCrossSectionClasses_Data res_class = new SCrossSectionClasses_Data();
            double diameter = aInput.CHS_D;
            double thickness = aInput.CHS_T;
            m_f_yield = aInput.f_yield;

            // bending
            if (diameter / thickness <= limit_1)
                res_class.Set_Class(1, 1);
            else if (diameter / thickness > limit_1 && diameter / thickness <= limit_2)
                res_class.Set_Class(2, 2);
            else if (diameter / thickness > limit_2 && diameter / thickness <= limit_3)
                res_class.Set_Class(3, 3);
            else
                res_class.Set_Class(4, 4);

            // Set other values
            res_class.Set_Ct_Value(diameter / thickness, diameter / thickness);
            // A tube has one wall slenderness, so the same ratio, limits and class are written to
            // both slots of the result.
            res_class.Set_CT_Max(limit_1, limit_2, limit_3, limit_1, limit_2, limit_3);
            // Alpha and psi are not used for tubes and are stored as NaN.
            res_class.Set_alpha(double.NaN, double.NaN);
            res_class.Set_Psi(double.NaN, double.NaN);

            return res_class;
        }


       //--------------------------------------------------------
        private SCrossSectionClasses_Data Rsh_RectangularHollowSection(SInput_Data aInput, CCrossSection_Values aValues)
        {
            // Height walls are governed by My_Ed and width walls by Mz_Ed; each wall set gets its
            // own alpha, psi, limits and class.
            SCrossSectionClasses_Data res_class = new SCrossSectionClasses_Data();

            double height = aInput.RHS_Height;
            double width = aInput.RHS_Width;
            double t = aInput.RHS_T;

            // get the straight parts of the walls
            double c_height;
            double c_width;

            // Example with height 200 and t 10: welded gives c_height 180, any other finish 170.
            if (aInput.RHS_finish == ERHS_finishing.welded)
            {
                c_height = height - 2 * t;
                c_width = width - 2 * t;
            }
            else
            {
                c_height = height - 3 * t;
                c_width = width - 3 * t;
            }

            // symbols for class
            int class_width = 0;
            // Stay 0 only if no branch below assigns them, which each path below does.
            int class_height = 0;

            // Description of classification limits
            double limit_h1 = double.NaN;            // limit class 1
            // Every limit starts as NaN and stays NaN when alpha is not positive or the method is
            // neither Eurocode nor Semicomp; comparisons with NaN are false, so such a wall falls
            // through to the later checks, and the NaN is still written to the result.
            double limit_w1 = double.NaN;            // limit class 1
            double limit_h2 = double.NaN;            // limit class 2
            double limit_w2 = double.NaN;            // limit class 2
            double limit_h3 = double.NaN;            // limit class 3
            double limit_w3 = double.NaN;            // limit class 3

            // wall slenderness
            double ct_width = c_width / t;
            // Example: c_height 180 and t 10 give ct_height 18.
            double ct_height = c_height / t;

            // internal forces
            double sigma_N = m_N_Ed / aValues.Area;
            // Moment stresses are always made negative so that they add to compression (negative
            // sigma_N); e.g. N_Ed -500000 over an area of 10000 gives sigma_N -50.
            double sigma_My = -Math.Abs(m_My_Ed) / aValues.W_y_el;
            double sigma_Mz = -Math.Abs(m_Mz_Ed) / aValues.W_z_el; 


            // calculate core ratios for compression 
            double alpha_comp = Find_alpha_comp_RHS(aInput, aValues);
            // alpha_comp is the compressed fraction of the height walls and alpha_bend that of the
            // width walls; both decide the class 1 and 2 limits below.
            double alpha_bend = Find_alpha_bend_RHS(aInput, aValues);

            // For alpha up to 0.5 both methods share this formula: alpha 0.5 and epsilon 1 give 72
            // and 83.
            if (alpha_comp > 0 && alpha_comp <= 0.5)
            {
                limit_h1 = 36 * m_epsilon / alpha_comp;
                limit_h2 = 41.5 * m_epsilon / alpha_comp;
            }
            else if (alpha_comp > 0.5)
            {
                // Eurocode branch for alpha above 0.5: alpha 1 and epsilon 1 give 396 / 12 = 33
                // and 456 / 12 = 38.
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                {
                    limit_h1 = 396 * m_epsilon / (13 * alpha_comp - 1);
                    limit_h2 = 456 * m_epsilon / (13 * alpha_comp - 1);
                }

                // Semicomp branch for alpha above 0.5: alpha 1 and epsilon 1 give 126 / 4.5 = 28
                // and 188 / 5.53 = 34.
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp)
                {
                    limit_h1 = 126 * m_epsilon / (5.5 * alpha_comp - 1);
                    limit_h2 = 188 * m_epsilon / (6.53 * alpha_comp - 1);
                }
            }

            // Same three formulas as for the height walls, driven by alpha_bend; a zero or
            // negative alpha_bend leaves both limits NaN.
            if (alpha_bend > 0)
            {
                if (alpha_bend <= 0.5)
                {
                    limit_w1 = 36 * m_epsilon / alpha_bend;
                    limit_w2 = 41.5 * m_epsilon / alpha_bend;
                }
                else if (alpha_bend > 0.5)
                {
                    if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                    {
                        limit_w1 = 396 * m_epsilon / (13 * alpha_bend - 1);
                        limit_w2 = 456 * m_epsilon / (13 * alpha_bend - 1);
                    }

                    if (aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp)
                    {
                        limit_w1 = 126 * m_epsilon / (5.5 * alpha_bend - 1);
                        limit_w2 = 188 * m_epsilon / (6.53 * alpha_bend - 1);
                    }
                }
            }

            // Ratio of the stresses at the two ends of the straight part, with sigma_My scaled by
            // c_height / height from the outer fibre to the end of c. Example: sigma_N -50,
            // sigma_Mz 0, sigma_My -100, c/h 0.9 gives 40 / -140 = -0.286; pure My gives exactly
            // -1.
            double psi_height = (sigma_N + sigma_Mz - sigma_My * (c_height / height)) / (sigma_N + sigma_Mz + sigma_My * (c_height / height));     // stress ratio
 
            // limit class 3 for the height walls
            if (psi_height > -1)
            {
                // Eurocode class 3 limit: psi 1 gives 42 epsilon, and psi -0.286 gives 42 / 0.576
                // = 72.9 epsilon.
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                {
                    if (m_useSigmaEd)
                        limit_h3 = 42 * m_epsilon_sigma / (0.67 + 0.33 * psi_height);					// limit class 3 walls under bending
                    else
                        limit_h3 = 42 * m_epsilon / (0.67 + 0.33 * psi_height);					// limit class 3 walls under bending

                }

                // Semicomp class 3 limit: psi 1 gives 38 epsilon.
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp)
                {
                    if (m_useSigmaEd)
                        limit_h3 = 38 * m_epsilon_sigma / (0.653 + 0.347 * psi_height);					// limit class 3 walls under bending
                    else
                        limit_h3 = 38 * m_epsilon / (0.653 + 0.347 * psi_height);					// limit class 3 walls under bending

                }
            }
            else
            {
                // Used for psi at or below -1; psi -1 gives 62 * 2 * 1 = 124 epsilon.
                if (m_useSigmaEd)
                    limit_h3 = 62 * m_epsilon_sigma * (1 - psi_height) * Math.Sqrt(-psi_height);
                else
                    limit_h3 = 62 * m_epsilon * (1 - psi_height) * Math.Sqrt(-psi_height);
            }

            // classify the height walls
            if (alpha_comp == 0) // centric compression
                class_height = 1;
            else
            {
                // Checks go in order: class 1 limit, class 2 limit, then a wall whose more
                // compressed end (the psi denominator) is zero or in tension is class 3 without
                // checking limit_h3, and only then limit_h3 decides between 3 and 4. alpha_comp is
                // 0 when the helper finds no compressed part, for instance N_Ed >= 0 without
                // moments, and that gives class 1 directly.
                if (ct_height <= limit_h1)
                    class_height = 1;
                else if (ct_height <= limit_h2)
                {
                    if (ct_height <= limit_h1)
                        class_height = 1;
                    else
                        class_height = 2;
                }
                else if (sigma_N + sigma_Mz + sigma_My * (c_height / height) >= 0)
                    class_height = 3;
                else if (ct_height <= limit_h3)
                    class_height = 3;
                else
                    class_height = 4;
            }



            // limit class 3 for the width walls
            double psi_width = (sigma_N + sigma_My - sigma_Mz * (c_width / width)) / (sigma_N + sigma_My + sigma_Mz * (c_width / width));     // stress ratio
            // Mirror of psi_height with the roles of My and Mz swapped and c_width / width as the
            // scaling; the branch below uses the absolute value of psi, which for psi at or below
            // -1 equals -psi.
            if (psi_width > -1.0)
            {
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                {
                    if (m_useSigmaEd)
                        limit_w3 = 42 * m_epsilon_sigma / (0.67 + 0.33 * psi_width);					// limit class 3 walls under bending
                    else
                        limit_w3 = 42 * m_epsilon / (0.67 + 0.33 * psi_width);					// limit class 3 walls under bending

                }
                else if (aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp)
                {
                    if (m_useSigmaEd)
                        limit_w3 = 38 * m_epsilon_sigma / (0.653 + 0.347 * psi_width);					// limit class 3 walls under bending
                    else
                        limit_w3 = 38 * m_epsilon / (0.653 + 0.347 * psi_width);					// limit class 3 walls under bending

                }

            }
            else
            {
                if (m_useSigmaEd)
                    limit_w3 = 62 * m_epsilon_sigma * (1 - psi_width) * Math.Sqrt(Math.Abs(psi_width));
                else
                    limit_w3 = 62 * m_epsilon * (1 - psi_width) * Math.Sqrt(Math.Abs(psi_width));
            }

            // classify the width walls
            if (alpha_bend == 0)  // centric compression
                class_width = 1;
            else
            {
                // Same order of checks as for the height walls, using alpha_bend and the width
                // limits.
                if (ct_width <= limit_w1)
                    class_width = 1;
                else if (ct_width <= limit_w2)
                {
                    // Reaching this test means ct_width is above limit_w1 and at most limit_w2,
                    // which gives class 2.
                    if (ct_width > limit_w1)
                        class_width = 2;
                    else
                        class_width = 1;
                }
                else if (sigma_N + sigma_My + sigma_Mz * (c_width / width) >= 0)
                    class_width = 3;
                else if (ct_width <= limit_w3)
                    class_width = 3;
                else
                    class_width = 4;
            }

            // Set everything 
            res_class.Set_Ct_Value(ct_width, ct_height);
            // Argument orders differ between setters: the slenderness goes in as width then
            // height, the limits as height then width, and the classes as height then width.
            res_class.Set_CT_Max(limit_h1, limit_h2, limit_h3, limit_w1, limit_w2, limit_w3);
            res_class.Set_alpha(alpha_comp, alpha_bend);
            res_class.Set_Class(class_height, class_width);
            res_class.Set_Psi(psi_height, psi_width);

            return res_class;
        }

       //--------------------------------------------------------
        private SCrossSectionClasses_Data ih_IPESection(SInput_Data aInput, CCrossSection_Values aValues)
        {
            // input to compute results
            double height = aInput.IH_Height;
            double width = aInput.IH_Width;
            // Example used below: width 200, tw 9.5, r 18, height 400, tf 13.5.
            double tw = aInput.IH_Tweb;
            double tf = aInput.IH_Tflange;
            double r = aInput.IH_Radius;

            // Flange outstand from web face and fillet to tip: 0.5 * (200 - 36 - 9.5) = 77.25; web
            // clear depth: 400 - 27 - 36 = 337.
            double c_flange = 0.5 * (width - 2 * r - tw);
            double c_web = height - 2 * tf - 2 * r;

            double ct_flange = c_flange / tf;
            double ct_web = c_web / tw;

            int class_flange = 0;
            // The web is classed from alpha_comp and My_Ed only, while the flange is classed from
            // alpha_bend and all three forces.
            int class_web = 0;

            // Description of classification limits
            double limit_web_1 = double.NaN;        // limit for web class 1
            double limit_flange_1 = double.NaN;     // limit for flange class 1
            double limit_web_2 = double.NaN;        // limit for web class 2
            double limit_flange_2 = double.NaN;     // limit for flange class 2
            double limit_web_3 = double.NaN;        // limit for web class 3
            double limit_flange_3 = double.NaN;     // limit for flange class 3


            // internal forces
            double sigma_N = m_N_Ed / aValues.Area;
            double sigma_My = -Math.Abs(m_My_Ed) / aValues.W_y_el;
            // Same sign convention as for the RHS: the moment stresses are always negative and are
            // added to sigma_N.
            double sigma_Mz = -Math.Abs(m_Mz_Ed) / aValues.W_z_el;

            // alpha_comp is the compressed fraction of the web depth, alpha_bend that of the
            // flange outstand.
            double alpha_comp = Find_alpha_comp(aInput, aValues);
            double alpha_bend = Find_alpha_bend(aInput, aValues);


            // plate slenderness for web
            if (alpha_comp > 0 && alpha_comp <= 0.5)
            {
                // Same web limits as for the RHS walls; alpha 1 with Eurocode and epsilon 1 gives
                // 33 and 38.
                limit_web_1 = 36 * m_epsilon / alpha_comp;
                limit_web_2 = 41.5 * m_epsilon / alpha_comp;
            }
            else if (alpha_comp > 0.5)
            {
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                {
                    limit_web_1 = 396 * m_epsilon / (13 * alpha_comp - 1);
                    limit_web_2 = 456 * m_epsilon / (13 * alpha_comp - 1);
                }

                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp)
                {
                    limit_web_1 = 126 * m_epsilon / (5.5 * alpha_comp - 1);
                    limit_web_2 = 188 * m_epsilon / (6.53 * alpha_comp - 1);
                }
            }

            // plate slenderness for flange
            if (alpha_bend > 0)
            {
                // Flange limits only divide by alpha_bend, so alpha 1 and epsilon 1 give 9 and 10,
                // and a smaller compressed fraction raises them.
                limit_flange_1 = 9 * m_epsilon / alpha_bend;
                limit_flange_2 = 10 * m_epsilon / alpha_bend;
            }

            // limit class 3 for flange
            double psi_flange = (sigma_N + sigma_My + (2 * r + tw) / width * sigma_Mz) / (sigma_N + sigma_My + sigma_Mz);
            // psi_flange compares the stress at the flange root, where sigma_Mz is scaled by (2r +
            // tw) / width, with the tip stress. psi 1 gives k_sigma 0.43 and a class 3 limit of 21
            // * 0.656 = 13.8 epsilon; psi 0 gives 0.57 and 15.9 epsilon.
            double k_sigma = 0.57 - 0.21 * psi_flange + 0.07 * psi_flange * psi_flange;

            // The flange checks below follow the same order as the walls: alpha_bend 0 or
            // ct_flange within limit 1 gives class 1, within limit 2 class 2, a tip stress sum of
            // zero or tension class 3, otherwise limit 3 decides between 3 and 4.
            if (m_useSigmaEd)
                limit_flange_3 = 21 * m_epsilon_sigma * Math.Sqrt(k_sigma);
            else
                limit_flange_3 = 21 * m_epsilon * Math.Sqrt(k_sigma);


            // classify the flange
            if (alpha_bend == 0)  // centric compression
                class_flange = 1;
            else if (ct_flange <= limit_flange_1)
                class_flange = 1;
            else if (ct_flange <= limit_flange_2)
            {
                if (ct_flange <= limit_flange_1)
                    class_flange = 1;
                else
                    class_flange = 2;
            }
            else if (sigma_N + sigma_My + sigma_Mz >= 0)
                class_flange = 3;
            else if (ct_flange <= limit_flange_3)
                class_flange = 3;
            else
                class_flange = 4;


            // limit class 3 for web in bending 
            double psi_web = (sigma_N - sigma_My * (c_web / height)) / (sigma_N + sigma_My * (c_web / height));
            // psi_web uses only N and My, since sigma_Mz does not appear in it; with N_Ed 0 psi is
            // -1 and the else branch gives 62 * 2 * 1 = 124 epsilon.
            if (psi_web > -1.0)
            {
                if (aInput.CS_Res_Method == ECrossSection_Res_Method.Eurocode)
                {
                    if (m_useSigmaEd)
                        limit_web_3 = 42 * m_epsilon_sigma / (0.67 + 0.33 * psi_web);					// limit class 3 for walls under bending
                    else
                        limit_web_3 = 42 * m_epsilon / (0.67 + 0.33 * psi_web);					// limit class 3 for walls under bending
                }
                else if (aInput.CS_Res_Method == ECrossSection_Res_Method.Semicomp)
                {
                    if (m_useSigmaEd)
                        limit_web_3 = 38 * m_epsilon_sigma / (0.653 + 0.347 * psi_web);					// limit class 3 for walls under bending
                    else
                        limit_web_3 = 38 * m_epsilon / (0.653 + 0.347 * psi_web);					// limit class 3 for walls under bending
                }

            }
            else
            {
                // Used for psi at or below -1, where Math.Abs(psi_web) equals -psi_web.
                if (m_useSigmaEd)
                    limit_web_3 = 62 * m_epsilon_sigma * (1 - psi_web) * Math.Sqrt(Math.Abs(psi_web));
                else
                    limit_web_3 = 62 * m_epsilon * (1 - psi_web) * Math.Sqrt(Math.Abs(psi_web));
            }

            // classify the web
            if (alpha_comp == 0)  // centric compression
                class_web = 1;
            else if (ct_web <= limit_web_1)
                class_web = 1;
            else if (ct_web <= limit_web_2)
            {
                // Reaching this test means ct_web is above limit_web_1 and at most limit_web_2,
                // which gives class 2; beyond that, a web whose more compressed end is zero or in
                // tension is class 3 before limit_web_3 is checked.
                if (ct_web > limit_web_1)
                    class_web = 2;
                else
                    class_web = 1;
            }
            else if (sigma_N + sigma_My * (c_web / height) >= 0)
                class_web = 3;
            else if (ct_web <= limit_web_3)
                class_web = 3;
            else
                class_web = 4;


            // set everything
            SCrossSectionClasses_Data res_class = new SCrossSectionClasses_Data();

            // Argument orders again differ: the slenderness goes in as flange then web, while the
            // limits and classes go in as web then flange.
            res_class.Set_Ct_Value(ct_flange, ct_web);
            res_class.Set_CT_Max(limit_web_1, limit_web_2, limit_web_3, limit_flange_1, limit_flange_2, limit_flange_3);
            res_class.Set_alpha(alpha_comp, alpha_bend);
            res_class.Set_Class(class_web, class_flange);
            res_class.Set_Psi(psi_web, psi_flange);

            return res_class;
        }


        /// <summary>
        /// Returns the compressed fraction of the I-section web depth from N_Ed and My_Ed: 0 means
        /// no compression and 1 means fully compressed. Mz_Ed matters only when all three forces
        /// are nonzero, where a plastic neutral axis iteration is used.
        /// </summary>
        double Find_alpha_comp(SInput_Data aInput, CCrossSection_Values aValues)
        {
            double height = aInput.IH_Height;
            double width = aInput.IH_Width;
            double tw = aInput.IH_Tweb;
            double tf = aInput.IH_Tflange;
            double r = aInput.IH_Radius;

            double dw = height - 2*tf - 2*r; 
            // The web's plastic modulus tw * dw^2 / 4 is removed from W_y_pl, leaving the part
            // carried outside the clear web; ratio = Aw / Weff is the N/|M| value at which the
            // neutral axis reaches the end of dw.
            double Weff = aValues.W_y_pl - tw * dw * dw/4;
            double Aw = dw * tw;

            double ratio = Aw/ Weff;


            // default value
            double alhpa = 1;

            // Tension or no load without My_Ed leaves the web uncompressed.
            if (m_N_Ed >= 0 && m_My_Ed == 0)
            {
                alhpa = 0;
                return alhpa;
            }
               
            // With compression and no My_Ed, the whole web is compressed.
            if (m_N_Ed < 0 && m_My_Ed == 0)
            {   // pure compression
                alhpa = 1;
                return alhpa;
            }

            // Pure My_Ed splits the web in half.
            if (m_N_Ed == 0 && m_My_Ed != 0)
            {   // pure bending 
                      
                alhpa = 0.5;
                return alhpa;
            }

            
            if (m_N_Ed != 0 && m_My_Ed != 0 && m_Mz_Ed == 0)
            {
                // psi is positive for tension, and beyond +ratio or -ratio the neutral axis has
                // left the web.
                double psi = m_N_Ed/Math.Abs(m_My_Ed);

                if (psi >= ratio)
                {  // all in one flange
                    alhpa = 0.0;
                }
                else if (psi <= -ratio)
                {
                    alhpa = 1.0;
                }
                else
                {
                    // Closed-form root for a neutral axis inside the web; as psi approaches 0 it
                    // tends to 0.5, matching the pure bending case, and positive psi (tension)
                    // pushes alpha below 0.5.
                    alhpa = 0.5 + (1.0 / (dw * psi)) - (1 / (2 * dw * psi)) * Math.Sqrt(dw * dw * psi * psi + 4.0 * psi * psi * Weff / tw + 4.0);
                }


            } else
            {
                // General case with compression and asymetric bending
                if (m_N_Ed != 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
                {                
                    // The iteration geometry is given height, width, tf and tw; the fillet radius
                    // is not passed.
                    PNA_Iteration.IH_Geometry geo_data = new PNA_Iteration.IH_Geometry(height, width, tf, tw);
                    PNA_Iteration.PNAIteration iteration = new PNA_Iteration.PNAIteration();

                    iteration.Set_HI_Geometry(geo_data);
                    iteration.InitLoad(m_My_Ed, m_Mz_Ed, m_N_Ed);

                    PNA_Iteration.PlasticNeutralAxis res_data = iteration.CalculatePlasticNeutralAxis_IH();

                    double pna_hesse = res_data.P_hesse;
                    double pna_alpha = res_data.Alpha;  // pna with respect to centroid

                    // Taking the axis as x cos(t) + y sin(t) = P_hesse with t = PI/2 + Alpha, this
                    // is its y at x = 0, the point where it crosses the web line.
                    double h_point = pna_hesse / Math.Sin((PI /2) + pna_alpha);

                    // Example with dw 337: h_point 0 gives 0.5, and h_point 84.25 gives 0.25 under
                    // tension or 0.75 under compression.
                    if (h_point >= 0.5*dw && m_N_Ed > 0)
                    {
                        alhpa = 0.0;
                    }  
                    else if (h_point >= 0.5 * dw && m_N_Ed < 0)
                    {
                        alhpa = 1.0;
                    }
                    else if (h_point < 0.5 * dw && m_N_Ed > 0)
                    {
                        alhpa = ((0.5 * dw) - h_point)/dw;
                    }
                    else if (h_point < 0.5 * dw && m_N_Ed <0)
                    {
                        alhpa = ((0.5 * dw) + h_point)/dw;
                    }
                }
            }

            return alhpa;     
        }


        /// <summary>
        /// Returns the compressed fraction of the flange outstand, kept in a variable named psi; 1
        /// means the full outstand counts as compressed.
        /// </summary>
        double Find_alpha_bend(SInput_Data aInput, CCrossSection_Values aValues)
        {
            double height = aInput.IH_Height;             // overall height
            double width = aInput.IH_Width;               // with of flange
            double tw = aInput.IH_Tweb;                    // thickness of web
            double tf = aInput.IH_Tflange;                 // thickness of flange
            // The outstand dw here is the flange overhang, not the web depth used by
            // Find_alpha_comp.
            double r = aInput.IH_Radius;                  // fillet radius

            double psi = 1;

            // bending -> wall slenderness
            double dw = 0.5 * (width - 2 * r - tw);   // outstand of flange
            double Aw = 2 * tf * dw * (dw + tw + 2 * r);
            // Ao is the web strip plus the 4 r tf fillet rectangles and r^2 (4 - PI), the area of
            // four fillets; ratio = Ao / Aw is the N/|Mz| threshold tested below.
            double Ao = height * tw + 4 * r * tf + r * r * (4 - Math.PI);

            double ratio = Ao / Aw;

            // compression
            if (m_N_Ed < 0)
            {
                // Any compression gives 1, whatever the moments.
                psi = 1;
                return psi;
            }

            // no bending
            if (m_N_Ed >= 0 && m_My_Ed == 0 && m_Mz_Ed == 0)
            {
                psi = 0;
                return psi;
            }

            // pure bending
            if (m_N_Ed == 0 && (m_My_Ed != 0 || m_Mz_Ed != 0))
            {
                // Pure bending about either axis or both gives 1.
                psi = 1;
                return psi;
            }

            // axial force with bending about y only
            if (m_N_Ed != 0 && m_My_Ed != 0 && m_Mz_Ed == 0)
            {
                // My_Ed with axial force and no Mz_Ed also gives 1, since My does not change the
                // stress across the flange width.
                psi = 1;
                return psi;
            }

            // tension with bending just about z -> peak stress at one side of flange 
            if (m_N_Ed > 0 && m_My_Ed == 0 && m_Mz_Ed != 0)
            {
                // Up to ratio the full outstand stays at 1; above it the two lines below form the
                // coefficients of a quadratic, psi being reused as a temporary before it is
                // overwritten by the smaller root.
                double ksi = m_N_Ed / Math.Abs(m_Mz_Ed);
                if (ksi > ratio)
                {
                    psi = (2 * ksi * dw * tf * (2 * r + tw) + 4 * dw * tf) / (2 * ksi * dw * dw * tf);
                    double kappa = (ksi * Aw - Ao) / (2 * ksi * dw * dw * tf);
                    psi = 1 + 0.5 * psi - Math.Sqrt(0.25 * psi * psi + kappa);
                }
                else
                {
                    psi = 1;
                }
                return psi;
            }
            

            // tension with asymetric bending -> use iteration approach
            if (m_N_Ed > 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                // Tension with biaxial bending uses the same I-section iteration as
                // Find_alpha_comp.
                PNA_Iteration.IH_Geometry geo_data = new PNA_Iteration.IH_Geometry(height, width, tf, tw);
                PNA_Iteration.PNAIteration iteration = new PNA_Iteration.PNAIteration();

                iteration.Set_HI_Geometry(geo_data);
                iteration.InitLoad(m_My_Ed, m_Mz_Ed, m_N_Ed);

                PNA_Iteration.PlasticNeutralAxis res_data = iteration.CalculatePlasticNeutralAxis_IH();

                double pna_hesse = res_data.P_hesse;
                double pna_alpha = res_data.Alpha;  // pna with respect to centroid


                // Solves the axis x cos(t) + y sin(t) = P_hesse for x at y = 0.5 * (height - tf),
                // the flange mid-line, giving where the axis crosses the flange.
                double centroid_position = (pna_hesse - 0.5 * (height - tf) * Math.Sin((PI / 2) + pna_alpha)) / Math.Cos((PI / 2) + pna_alpha);

                // Example: a crossing at -tw/2 - dw/2 gives psi 0.5, and any crossing at or beyond
                // -tw/2 on the positive side counts the whole outstand.
                if (centroid_position >= -(tw*0.5))
                {
                    psi =1;
                } 
                else
                {
                    psi = (dw + (centroid_position + (tw * 0.5))) / dw;
                }
 
            }

            // Reached by the iteration branch, and with the default of 1 by any combination not
            // caught above.
            return psi;
        }


        /// <summary>
        /// RHS counterpart of Find_alpha_comp for the two height walls, driven mainly by N_Ed and
        /// My_Ed, with closed forms for single-axis and moment-only cases and the RHS neutral axis
        /// iteration for compression or tension with both moments.
        /// </summary>
        double Find_alpha_comp_RHS(SInput_Data aInput, CCrossSection_Values aValues)
        {
            double height = aInput.RHS_Height;
            double width = aInput.RHS_Width;
            double t = aInput.RHS_T;

            // straight part of the height walls
            double dw;
            if (aInput.RHS_finish == ERHS_finishing.welded)
                dw = height - 2 * t;
            else
                dw = height - 3 * t;

            double alpha = 1;
            // Both webs are counted, so 2 t dw^2 / 4 is removed from W_y_pl and Aw = 2 t dw.
            double Weff = aValues.W_y_pl - 2 * t * dw * dw / 4;
            double Aw = 2 * t * dw;
            double ratio = Aw / Weff;
            // Computed before the checks: when My_Ed is 0 it is infinite or NaN, but each such
            // case returns below before ksi is read.
            double ksi = m_N_Ed / Math.Abs(m_My_Ed);

            if (m_N_Ed < 0 && m_My_Ed == 0)
            {
                alpha = 1;
                return alpha;
            }

            if (m_N_Ed >= 0 && m_My_Ed == 0 && m_Mz_Ed == 0)
            {
                alpha = 0;
                return alpha;
            }

            // Tension or no axial force with Mz_Ed only counts the height walls as fully
            // compressed.
            if (m_N_Ed >= 0 && m_My_Ed == 0 && m_Mz_Ed != 0)
            {
                alpha = 1;
                return alpha;
            }

            if (m_N_Ed == 0 && m_My_Ed != 0 && m_Mz_Ed == 0)
            {   // pure bending
                alpha = 0.5;
                return alpha;
            }

            if (m_N_Ed != 0 && m_My_Ed != 0 && m_Mz_Ed == 0)
            {
                // Same closed form as the I-section, with tw replaced by the two walls 2t, so 4
                // Weff / tw becomes 2 Weff / t.
                if (ksi >= ratio)
                    alpha = 0;
                else if (ksi <= -ratio)
                    alpha = 1;
                else
                    alpha = 0.5 + 1.0 / (dw * ksi) - 1.0 / (2 * dw * ksi) * Math.Sqrt(dw * dw * ksi * ksi + 2 * ksi * ksi * Weff / t + 4);
                return alpha;
            }

            // biaxial bending without axial force
            if (m_N_Ed == 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                // Af is the flange-wall area times its lever arm width - t; for |My / Mz| up to
                // Weff / Af, alpha is 1, above that the closed form below.
                double Af = dw * t * (width - t);
                double limit = Weff / Af;
                double moment_ratio = Math.Abs(m_My_Ed / m_Mz_Ed);

                if (moment_ratio <= limit)
                    alpha = 1;
                else
                    alpha = (dw - (width - t) * moment_ratio) / (2 * dw) + Math.Sqrt(0.25 + Weff / 2 / dw / dw / t + (width - t) * (width - t) * moment_ratio / 4 / dw / dw);
                return alpha;
            }

            // compression with biaxial bending -> use iteration approach
            if (m_N_Ed < 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                // Compression with both moments: the RHS iteration is built from height, width and
                // t.
                PNA_Iteration.RHS_Geometry geo_data = new PNA_Iteration.RHS_Geometry(height, width, t);
                PNA_Iteration.PNAIteration iteration = new PNA_Iteration.PNAIteration();

                iteration.Set_RHS_Geometry(geo_data);
                iteration.InitLoad(m_My_Ed, m_Mz_Ed, m_N_Ed);

                PNA_Iteration.PlasticNeutralAxis res_data = iteration.CalculatePlasticNeutralAxis_RHS();

                double pna_hesse = res_data.P_hesse;
                double pna_alpha = res_data.Alpha;

                // Solves the axis x cos(t) + y sin(t) = P_hesse for y at x = 0.5 * (width - t),
                // where it crosses one height wall's mid-line.
                double h_point = (pna_hesse - 0.5 * (width - t) * Math.Cos((PI / 2) + pna_alpha)) / Math.Sin((PI / 2) + pna_alpha);

                // Example: h_point 0 gives 0.5; at or beyond +0.5 dw the wall is fully compressed.
                if (h_point >= 0.5 * dw)
                    alpha = 1;
                else
                    alpha = (dw * 0.5 + h_point) / dw;
                return alpha;
            }

            // tension with biaxial bending -> use iteration approach
            if (m_N_Ed > 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                PNA_Iteration.RHS_Geometry geo_data = new PNA_Iteration.RHS_Geometry(height, width, t);
                PNA_Iteration.PNAIteration iteration = new PNA_Iteration.PNAIteration();

                iteration.Set_RHS_Geometry(geo_data);
                iteration.InitLoad(m_My_Ed, m_Mz_Ed, m_N_Ed);

                PNA_Iteration.PlasticNeutralAxis res_data = iteration.CalculatePlasticNeutralAxis_RHS();

                double pna_hesse = res_data.P_hesse;
                double pna_alpha = res_data.Alpha;

                // Here the crossing is taken at x = -0.5 * (width - t), the other height wall.
                double h_point = (pna_hesse + 0.5 * (width - t) * Math.Cos((PI / 2) + pna_alpha)) / Math.Sin((PI / 2) + pna_alpha);

                // Tension case mapping: h_point -0.5 dw or below gives 1, 0 gives 0.5, and 0.5 dw
                // or above gives 0; this branch then reaches the shared return.
                if (h_point <= -0.5 * dw)
                    alpha = 1;
                else if (h_point < 0.5 * dw)
                    alpha = (dw * 0.5 - h_point) / dw;
                else
                    alpha = 0;
            }

            return alpha;
        }


        /// <summary>
        /// Mirror of Find_alpha_comp_RHS for the two width walls, with height and width, and My and
        /// Mz, swapped.
        /// </summary>
        double Find_alpha_bend_RHS(SInput_Data aInput, CCrossSection_Values aValues)
        {
            double height = aInput.RHS_Height;
            double width = aInput.RHS_Width;
            double t = aInput.RHS_T;

            // straight part of the width walls
            double dw;
            if (aInput.RHS_finish == ERHS_finishing.welded)
                dw = width - 2 * t;
            else
                dw = width - 3 * t;

            double alpha = 1;
            double Weff = aValues.W_z_pl - 2 * t * dw * dw / 4;
            double Aw = 2 * t * dw;
            double ratio = Aw / Weff;
            // Infinite or NaN when Mz_Ed is 0, but every such case returns below before ksi is
            // read.
            double ksi = m_N_Ed / Math.Abs(m_Mz_Ed);

            if (m_N_Ed < 0 && m_Mz_Ed == 0)
            {
                alpha = 1;
                return alpha;
            }

            if (m_N_Ed >= 0 && m_My_Ed == 0 && m_Mz_Ed == 0)
            {
                alpha = 0;
                return alpha;
            }

            if (m_N_Ed == 0 && m_My_Ed == 0 && m_Mz_Ed != 0)
            {   // pure bending
                alpha = 0.5;
                return alpha;
            }

            // Tension or no axial force with My_Ed only counts the width walls as fully
            // compressed.
            if (m_N_Ed >= 0 && m_My_Ed != 0 && m_Mz_Ed == 0)
            {
                alpha = 1;
                return alpha;
            }

            if (m_N_Ed != 0 && m_My_Ed == 0 && m_Mz_Ed != 0)
            {
                if (ksi >= ratio)
                    alpha = 0;
                else if (ksi <= -ratio)
                    alpha = 1;
                else
                    alpha = 0.5 + 1.0 / (dw * ksi) - 1.0 / (2 * dw * ksi) * Math.Sqrt(dw * dw * ksi * ksi + 2 * ksi * ksi * Weff / t + 4);
                return alpha;
            }

            // biaxial bending without axial force
            if (m_N_Ed == 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                // Uses the height walls' area and lever arm height - t, with |Mz / My| as the
                // moment ratio.
                double Af = dw * t * (height - t);
                double limit = Weff / Af;
                double moment_ratio = Math.Abs(m_Mz_Ed / m_My_Ed);

                if (moment_ratio <= limit)
                    alpha = 1;
                else
                    alpha = (dw - (height - t) * moment_ratio) / (2 * dw) + Math.Sqrt(0.25 + Weff / 2 / dw / dw / t + (height - t) * (height - t) * moment_ratio / 4 / dw / dw);
                return alpha;
            }

            // compression with biaxial bending -> use iteration approach
            if (m_N_Ed <= 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                PNA_Iteration.RHS_Geometry geo_data = new PNA_Iteration.RHS_Geometry(height, width, t);
                PNA_Iteration.PNAIteration iteration = new PNA_Iteration.PNAIteration();

                iteration.Set_RHS_Geometry(geo_data);
                iteration.InitLoad(m_My_Ed, m_Mz_Ed, m_N_Ed);

                PNA_Iteration.PlasticNeutralAxis res_data = iteration.CalculatePlasticNeutralAxis_RHS();

                double pna_hesse = res_data.P_hesse;
                double pna_alpha = res_data.Alpha;

                // Solves the axis for x at y = -0.5 * (height - t), where it crosses one width
                // wall's mid-line.
                double h_point = (pna_hesse - (height - t) * -0.5 * Math.Sin((PI / 2) + pna_alpha)) / Math.Cos((PI / 2) + pna_alpha);

                // Example: h_point 0 gives 0.5, and h_point at or below -0.5 dw gives 1.
                if (h_point <= -0.5 * dw)
                    alpha = 1;
                else
                    alpha = (dw * 0.5 - h_point) / dw;
                return alpha;
            }

            // tension with biaxial bending -> use iteration approach
            if (m_N_Ed > 0 && m_My_Ed != 0 && m_Mz_Ed != 0)
            {
                PNA_Iteration.RHS_Geometry geo_data = new PNA_Iteration.RHS_Geometry(height, width, t);
                PNA_Iteration.PNAIteration iteration = new PNA_Iteration.PNAIteration();

                iteration.Set_RHS_Geometry(geo_data);
                iteration.InitLoad(m_My_Ed, m_Mz_Ed, m_N_Ed);

                PNA_Iteration.PlasticNeutralAxis res_data = iteration.CalculatePlasticNeutralAxis_RHS();

                double pna_hesse = res_data.P_hesse;
                double pna_alpha = res_data.Alpha;

                // Here the crossing is taken at y = +0.5 * (height - t), the other width wall.
                double h_point = (pna_hesse - (height - t) * 0.5 * Math.Sin((PI / 2) + pna_alpha)) / Math.Cos((PI / 2) + pna_alpha);

                // Tension mapping: 0.5 dw or above gives 1, a value inside the wall gives (0.5 dw
                // + h) / dw, and -0.5 dw or below gives 0.
                if (h_point >= 0.5 * dw)
                    alpha = 1;
                else if (h_point < 0.5 * dw && h_point > -0.5 * dw)
                    alpha = (dw * 0.5 + h_point) / dw;
                else
                    alpha = 0;
            }

            // Reached by the tension branch, and with the default of 1 by any combination not
            // caught above.
            return alpha;
        }

       // private data section

        double m_N_Ed;                                  /*!< axial force */
        /// <summary>
        /// Loads stay 0 until Set_Loading is called, which the RHS and IH paths read on every run.
        /// </summary>
        double m_My_Ed;                                 /*!< moment about y */
        double m_Mz_Ed;                                 /*!< moment about z */
        /// <summary>
        /// Set by ExecuteClassification and read by Reset_epsilon, so Reset_epsilon sees the yield
        /// strength of the previous input.
        /// </summary>
        double m_f_yield;                               /*!< yield strength */
            
        /// <summary>
        /// Stays 0 until CalculateCS_epsilon runs; every classification limit is multiplied by it.
        /// </summary>
        double m_epsilon;                               /*!< epsilon for class calculation */
        /// <summary>
        /// NaN makes m_useSigmaEd false until Reset_epsilon is given a positive stress.
        /// </summary>
        double m_epsilon_sigma = double.NaN;            /*!< epsilon for class calculation with compressive stress */
        /// <summary>
        /// 1.0 only until the first ExecuteClassification copies the input value.
        /// </summary>
        double m_gamma_M0 = 1.0;                        /*!< factor for safety */
    }
}
