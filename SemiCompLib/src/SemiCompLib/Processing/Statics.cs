using System;

using SemiCompLib.PreProcessing;
using SemiCompLib.DataClasses;


namespace SemiCompLib.Processing
{
    /// <summary>Class to calculate internal forces, using  some case of a GT-MOT-Analysis </summary>
    public class Statics
    {  
        #region Properties
        //########################################################################
        // Global and shared forces
        //########################################################################
        
        // length
        double l_Length;

        // axial forces
        double l_N_Ed;

        // q-forces
        double l_q_y_Ed;
        double l_q_z_Ed;

        // P-forces
        double l_P_y_Ed;
        double l_P_z_Ed;
        
        // Moment distribution
        double l_M_y_left_Ed;
        double l_M_y_right_Ed;
        double l_M_z_left_Ed;
        double l_M_z_right_Ed;
        
        // Stiffness values
        double l_EI_y;
        double l_EI_z;

        // Number of staggers 
        int n_restr;


        //########################################################################
        // internal values for output
        // "_i" at the end of a propery name shows, that this property is used
        // to monitor the internal forces and defections on given place of the beam-element
        //########################################################################
        private double sN_i;
        private double sM_i;
        private double sMz_i;
        private double sV_i;
        private double sVy_i;
        private double su_i;
        private double suy_i;
        #endregion Properties


        


        /// <summary>Constructor</summary>
        public Statics()
        {
            
        }


        #region "##  Public methods  ##"
        public void SetSystemProperties(SInput_Data aInput, CCrossSection_Values aProfile)
        {
            /* Input the givens  */
            l_Length = aInput.L_System;
            // E is multiplied by the second moments of area here, so the inner class receives EI
            // and never E alone.
            l_EI_y = aInput.E_modul * aProfile.Iyy;
            l_EI_z = aInput.E_modul * aProfile.Izz;
            n_restr = aInput.N_restr;

            l_N_Ed = aInput.N_Ed;
            l_M_y_left_Ed = aInput.M_y_left_Ed;
            l_M_y_right_Ed = aInput.M_y_right_Ed;
            l_M_z_left_Ed = aInput.M_z_left_Ed;
            l_M_z_right_Ed = aInput.M_z_right_Ed;
            l_q_z_Ed = aInput.q_z_Ed;
            l_q_y_Ed = aInput.q_y_Ed;
            l_P_z_Ed = aInput.P_z_Ed;
            l_P_y_Ed = aInput.P_y_Ed;
        }// end of SetSystemProperties

         
        /// <summary>Calculate Moment, Shear, Deformation and axial force for a x-value </summary>
        /// <param name="aX">length in the position of the cross section</param>       
        public SCrossSectionLoad_Data objCalculate_CSForces(Double aX )
        {
            SCrossSectionLoad_Data objCS_Output = new SCrossSectionLoad_Data();

             // Buckling runs first and LTB second, so sN_i comes from the LTB pass.
             this.SubCalculateBuckling(aX);
             this.SubCalculateLtb(aX);
            
            objCS_Output.SetCS_Load(sN_i, this.sM_i, this.sMz_i, this.sV_i, this.sVy_i);
            objCS_Output.Set_Coordinate(aX);
            objCS_Output.Set_Deformation(this.su_i, this.suy_i);

            return objCS_Output;
        }// end of Calculate_CSForces       
       
        public double FindMaxMy(int aN_Steps)
        {
            //find maximum My at all length            
            Double lMax_My = 0;

            for (int i = 0; i <= aN_Steps; i++)
            {
                // With aN_Steps = 4 and L = 8 the sampled points are 0, 2, 4, 6, 8, both ends
                // included; aN_Steps = 0 divides by zero and the position becomes NaN.
                SubCalculateBuckling(l_Length * i / aN_Steps);

                // find new maximum
                if (Math.Abs(sM_i) > Math.Abs(lMax_My))
                {
                    lMax_My = Math.Abs(sM_i);
                }
            }
            return lMax_My;
        }//end of FindMaxMy

        public Double FindMaxMz_Range(Int32 aN_Steps, Double aL_Start, Double aL_End)
        {
            //find maximum Mz at all length            
            Double lMax_Mz = 0;

            for (int i = 0; i <= aN_Steps; i++)
            {
                // Samples from aL_Start to aL_End inclusive, so a sub-range such as one segment
                // can be scanned; the result is an absolute value and never below zero.
                SubCalculateLtb(aL_Start + (aL_End - aL_Start) * i / aN_Steps);

                // find new maximum
                if (Math.Abs(sMz_i) > lMax_Mz)
                {
                    lMax_Mz = Math.Abs(sMz_i);
                }
            }
            return lMax_Mz;
        }//end of FindMaxMz





        public double FindMaxDelta_z(int aN_Steps)
        {
            //find maximum displacement_z at all length            
            double lMax_delta_z = 0;

            for (int i = 0; i <= aN_Steps; i++)
            {
                // Deflection comes from the z-plane analysis with EI_y, so this scans the in-plane
                // bending only.
                SubCalculateBuckling(l_Length * i / aN_Steps);

                // find new maximum
                if (Math.Abs(su_i) > Math.Abs(lMax_delta_z))
                {
                    lMax_delta_z = Math.Abs(su_i);
                }
            }
            return lMax_delta_z;
        }//end of FindMaxDelta_z

        public Double FindMaxDeltay_Range(Int32 aN_Steps, Double aL_Start, Double aL_End)
        {
            //find maximum displacement_y at all length            
            Double lMax_delta_y = 0;

            for (int i = 0; i <= aN_Steps; i++)
            {
                SubCalculateLtb(aL_Start + (aL_End - aL_Start) * i / aN_Steps);

                // find new maximum
                if (Math.Abs(suy_i) > lMax_delta_y)
                {
                    lMax_delta_y = Math.Abs(suy_i);
                }
            }
            return lMax_delta_y;
        }//end of FindMaxDeltay_Range     
        #endregion "##  Public methods  ##"

        /// <summary>Calculate Moment, Shear, Deformation and axial force for a x-value </summary>
        /// <param name="aX">length in the position of the cross section</param>       
        public void Calculate_CSForces(double aX)
        {
            this.SubCalculateBuckling(aX);
            this.SubCalculateLtb(aX);
        }// end of Calculate_CSForces

        #region "##  private methods  ##"
        private void SubCalculateBuckling(Double aX)
        {
            // A new solver object is built on every call, so no state carries over between
            // positions.
            SC_InternalForces objFunction = new SC_InternalForces();
            {
                objFunction.SetConditions(l_Length, l_EI_y, l_N_Ed, l_q_z_Ed, l_M_y_left_Ed, l_M_y_right_Ed, l_P_z_Ed);
                objFunction.subCalculateForces_simpleB(aX);

                this.sN_i = objFunction.N_i;
                this.sM_i = objFunction.M_i;
                this.sV_i = objFunction.V_i;
                this.su_i = objFunction.u_i;
            }
            return;
        }//end of CalculateBuckling

        private void SubCalculateLtb(Double aX)
        {
            // Position is normalised to 0..1 so each case can pick its segment by fraction of the
            // span; a zero length gives NaN or infinity here.
            Double lX = aX / l_Length;

            //set new object, using class SC_InternalForces
            SC_InternalForces objFunction = new SC_InternalForces();
            {
                // split according restrains
                switch (n_restr)
                {
                    case 0: //3-point-bending - fork bearing - fixed support line
                            //set conditions for 1-part
                        objFunction.SetConditions(l_Length, l_EI_z, l_N_Ed, l_q_y_Ed, l_M_z_left_Ed, l_M_z_right_Ed, l_P_y_Ed);
                        //get forces
                        objFunction.subCalculateForces_simpleB(aX);
                        break;
                    case 1: //4-point-bending - k-bearing - fixed support line
                            //calculate half of the minimum moment
                        Double lL_Half = l_Length / 2;
                        // The restraint moment is taken as a negative sum of a quarter of each end
                        // moment and an eighth of q times the half length squared; the point load
                        // is not included and both halves run with P = 0. Example: M_left =
                        // M_right = 0, q = 2, L = 4 gives -0.125*2*2*2 = -1.
                        Double lM_y_middle = -0.25 * l_M_z_left_Ed - 0.25 * l_M_z_right_Ed - 0.125 * l_q_y_Ed * lL_Half * lL_Half;
                        if (lX < 0.5)
                        //set conditions for 1-part
                        {
                            objFunction.SetConditions(lL_Half, l_EI_z, l_N_Ed, l_q_y_Ed, l_M_z_left_Ed, lM_y_middle, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB(aX);
                            break;
                        }
                        if (lX >= 0.5)  //set conditions for 2-part                        
                        {
                            objFunction.SetConditions(lL_Half, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_middle, l_M_z_right_Ed, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB((lX - 0.5) * l_Length);
                        }
                        break;
                    case 2: //4-point-bending, fork bearing, bearing in the thrid points 
                            //split into 3 parts
                        Double lL_P3 = l_Length / 3;
                        // Each restraint moment combines both end moments, q over a third of the
                        // span and P; the coefficients are mirrored between the two restraints so
                        // a symmetric load gives equal moments.
                        Double lM_y_1 = -0.26667 * l_M_z_left_Ed + 0.06667 * l_M_z_right_Ed - 0.1 * l_q_y_Ed * lL_P3 * lL_P3 - 0.075 * l_P_y_Ed * lL_P3;
                        Double lM_y_2 = 0.06667 * l_M_z_left_Ed - 0.26667 * l_M_z_right_Ed - 0.1 * l_q_y_Ed * lL_P3 * lL_P3 - 0.075 * l_P_y_Ed * lL_P3;
                        if (lX < 1.0 / 3)
                        //set conditions for 1.-part
                        {
                            objFunction.SetConditions(lL_P3, l_EI_z, l_N_Ed, l_q_y_Ed, l_M_z_left_Ed, lM_y_1, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB(lX * l_Length);
                            break;
                        }
                        if (lX >= 1.0 / 3 && lX < 2.0 / 3)
                        {
                            //set conditions for 2.-part
                            objFunction.SetConditions(lL_P3, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_1, lM_y_2, l_P_y_Ed);
                            //get forces
                            objFunction.subCalculateForces_simpleB((lX - 1.0 / 3) * l_Length);
                            break;
                        }
                        if (lX >= 2.0 / 3)
                        //set conditions for 3.-part
                        {
                            objFunction.SetConditions(lL_P3, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_2, l_M_z_right_Ed, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB((lX - 2.0 / 3) * l_Length);
                            break;
                        }
                        break;
                    case 3: //One Forcebearing and 3 uniform split parts
                        Double lL_Quarter = l_Length / 4;
                        // Four segments of a quarter of the span each; P_y is left out of all of
                        // them.
                        Double lM_y_res_12 = -0.26786 * l_M_z_left_Ed - 0.01786 * l_M_z_right_Ed - 0.10714 * l_q_y_Ed * lL_Quarter * lL_Quarter;
                        Double lM_y_res_23 = 0.07143 * (l_M_z_left_Ed + l_M_z_right_Ed) - 0.07143 * l_q_y_Ed * lL_Quarter * lL_Quarter;
                        Double lM_y_res_34 = -0.01786 * l_M_z_left_Ed - 0.26786 * l_M_z_right_Ed - 0.10714 * l_q_y_Ed * lL_Quarter * lL_Quarter;
                        if (lX < 1.0 / 4)
                        //set conditions for 1.-part
                        {
                            objFunction.SetConditions(lL_Quarter, l_EI_z, l_N_Ed, l_q_y_Ed, l_M_z_left_Ed, lM_y_res_12, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB(lX * l_Length);
                            break;
                        }
                        if (lX >= 1.0 / 4)
                        {
                            if (lX < 2.0 / 4)
                            //set conditions for 2.-part
                            {
                                objFunction.SetConditions(lL_Quarter, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_12, lM_y_res_23, 0);
                                //get forces
                                objFunction.subCalculateForces_simpleB((lX - 1.0 / 4) * l_Length);
                                break;
                            }
                        }
                        if (lX >= 2.0 / 4)
                        {
                            if (lX < 3.0 / 4)
                            {
                                //set conditions for 3.-part
                                objFunction.SetConditions(lL_Quarter, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_23, lM_y_res_34, 0);
                                //get forces
                                objFunction.subCalculateForces_simpleB((lX - 2.0 / 4) * l_Length);
                                break;
                            }
                        }
                        if (lX >= 3.0 / 4)
                        //set conditions for 4.-part
                        {
                            objFunction.SetConditions(lL_Quarter, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_34, l_M_z_right_Ed, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB((lX - 3.0 / 4) * l_Length);
                            break;
                        }
                        break;
                    case 4: //2 forcebearing bearing and 2 uniform split parts
                        Double lL_Fifth = l_Length / 5;
                        // Five segments of a fifth of the span; the four restraint moments are
                        // mirrored pairs, so swapping the end moments swaps left with right and
                        // middle with middle_2.
                        Double lM_y_res_Left = -0.26794 * l_M_z_left_Ed + 0.00479 * l_M_z_right_Ed - 0.10526 * l_q_y_Ed * lL_Fifth * lL_Fifth + 0.01973 * l_P_y_Ed * lL_Fifth;
                        Double lM_y_res_Middle = 0.07177 * l_M_z_left_Ed - 0.01914 * l_M_z_right_Ed - 0.07895 * l_q_y_Ed * lL_Fifth * lL_Fifth - 0.07895 * l_P_y_Ed * lL_Fifth;
                        Double lM_y_res_Middle_2 = -0.01914 * l_M_z_left_Ed + 0.07177 * l_M_z_right_Ed - 0.07895 * l_q_y_Ed * lL_Fifth * lL_Fifth - 0.07895 * l_P_y_Ed * lL_Fifth;
                        Double lM_y_res_Right = 0.00479 * l_M_z_left_Ed - 0.26794 * l_M_z_right_Ed - 0.10526 * l_q_y_Ed * lL_Fifth * lL_Fifth + 0.01973 * l_P_y_Ed * lL_Fifth;


                        if (lX < 1.0 / 5)
                        //set conditions for 1.-part
                        {
                            objFunction.SetConditions(lL_Fifth, l_EI_z, l_N_Ed, l_q_y_Ed, l_M_z_left_Ed, lM_y_res_Left, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB(lX * l_Length);
                            break;
                        }
                        if (lX >= 1.0 / 5)
                        {
                            if (lX < 2.0 / 5)
                            {
                                //set conditions for 2.-part
                                objFunction.SetConditions(lL_Fifth, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_Left, lM_y_res_Middle, 0);
                                //get forces
                                objFunction.subCalculateForces_simpleB((lX - 1.0 / 5) * l_Length);
                                break;
                            }
                        }
                        if (lX >= 2.0 / 5)
                        {
                            if (lX < 3.0 / 5)
                            {
                                //set conditions for 3.-part
                                objFunction.SetConditions(lL_Fifth, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_Middle, lM_y_res_Middle_2, l_P_y_Ed);
                                //get forces
                                objFunction.subCalculateForces_simpleB((lX - 2.0 / 5) * l_Length);
                                break;
                            }
                        }
                        if (lX >= 3.0 / 5)
                        {
                            if (lX < 4.0 / 5)
                            //set conditions for 4.-part
                            {
                                objFunction.SetConditions(lL_Fifth, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_Middle_2, lM_y_res_Right, 0);
                                //get forces
                                objFunction.subCalculateForces_simpleB((lX - 3.0 / 5) * l_Length);
                                break;
                            }
                        }
                        if (lX >= 4.0 / 5)
                        //set conditions for 5.-part
                        {
                            objFunction.SetConditions(lL_Fifth, l_EI_z, l_N_Ed, l_q_y_Ed, lM_y_res_Right, l_M_z_right_Ed, 0);
                            //get forces
                            objFunction.subCalculateForces_simpleB((lX - 4.0 / 5) * l_Length);
                            break;
                        }
                        break;
                    // Any other restraint count leaves objFunction without conditions, so all
                    // results read below are its default zeros, and sN_i is overwritten with zero
                    // as well.
                    default:
                        break;
                }
            }
            // get the global forces from inner class
             this.sMz_i = objFunction.M_i;
             this.sVy_i = objFunction.V_i;
             this.suy_i = objFunction.u_i;
             this.sN_i = objFunction.N_i;


            return;
        }//end of SubCalculateLtb
        #endregion "##  private methods  ##"
        #region "##  internal classes  ##"
        /// <summary>An inner class to calculate the force conditions for the analysis.</summary>
        protected class SC_InternalForces
        {
            #region "##  internal/protected Properties  ##"
            #region "##  internal forces  ##"

            /// <summary>internal normal force</summary>
            private Double l_N_i;

            /// <summary>internal moment of y-axis</summary>
            private Double l_M_i;

            /// <summary>internal shear force of y-z-axis</summary>
            private Double l_V_i;

            /// <summary>internal defoemations of z-axis</summary>
            private Double l_u_z_i;

            #endregion "##  internal forces  ##"
            #region "##  private properties  ##"

            /// <summary>Length of the column</summary>
            private Double l_Length;

            /// <summary>Bending stiffness EI of the beam element</summary>
            private Double l_EI;

            /// <summary>external force on first node point</summary>
            private Double l_N_Ed;

            /// <summary>external distributed load</summary>
            private Double l_q_Ed;

            /// <summary>external moment_y on first node point</summary>
            private Double l_M_y_left_Ed;

            /// <summary>external moment_y on second node point</summary>
            private Double l_M_y_right_Ed;

            /// <summary>external point load at mid-span</summary>
            private Double l_P_z_Ed;

            #endregion "##  private properties  ##"

            #endregion "##  internal/protected Properties  ##"

            //###################################################################
            //****************  Public methods  **********************************
            //###################################################################        
            #region "##  public methods  ##"

            /// <summary>Sets the conditions for the beam</summary><param name="Length">Length of the beam-element</param><param name="EI">bending stiffness</param><param name="N_Ed">axial force</param><param name="q_Ed">distributed load</param><param name="M_left">end moment on the left node</param><param name="M_right">end moment on the right node</param><param name="P_Ed">point load at mid-span</param>
            public void SetConditions(
                Double Length,
                Double EI,
                Double N_Ed,
                Double q_Ed,
                Double M_left,
                Double M_right,
                Double P_Ed)
            {
                //save properties
                l_Length = Length;
                l_EI = EI;
                l_N_Ed = N_Ed;
                l_q_Ed = q_Ed;
                l_M_y_left_Ed = M_left;
                l_M_y_right_Ed = M_right;
                l_P_z_Ed = P_Ed;
            }//end of SetCondition

            /// <summary>Calculate the forces and deformations for a length from the left side for the LTB</summary>
            /// <param name="X">length from the left side</param>
            public void subCalculateForces_simpleB(Double X)
            {
                //normal_force, due to the skewed beam, the normal force is also influencing in the y-axis-analysis
                l_N_i = l_N_Ed;

                //M_y-moment-sheet
                Double lM_w = 0.5 * X * l_q_Ed * (l_Length - X);
                Double lM_1 = l_M_y_left_Ed * (1 - X / l_Length);
                Double lM_2 = l_M_y_right_Ed * X / l_Length;
                Double lM_p;
                if (X <= (0.5 * l_Length))
                { lM_p = 0.5 * l_P_z_Ed * X; }
				else
				{ lM_p = 0.25 * l_P_z_Ed * l_Length - 0.5 * l_P_z_Ed * (X - 0.5 * l_Length); }

                this.l_M_i = lM_w + lM_1 + lM_2 + lM_p;

                //shear force_z-sheet
                Double lV_w = l_q_Ed * (0.5 * l_Length - X);
                Double lV_1 = -l_M_y_left_Ed / l_Length;
                Double lV_2 = l_M_y_right_Ed / l_Length;
                double lV_p;
                // At exactly mid-span the jump is taken from the left side, giving +P/2.
                if (X <= (0.5 * l_Length))  //for x <= l/2
                { lV_p = 0.5 * l_P_z_Ed; }
				else
				{ lV_p = -0.5 * l_P_z_Ed; }

                this.l_V_i = lV_w + lV_1 + lV_2 + lV_p;

                //deformations
                Double lfi = X / l_Length;
                Double lfip = 1 - X / l_Length;

                // A stiffness of zero or below gives zero deflection, which also avoids dividing
                // by zero.
                if (l_EI <= 0)
                {
                    this.l_u_z_i = 0;
                }
                else
                {
                    // With lfi = lfip = 0.5 this gives 5qL⁴/(384EI), the mid-span value for a
                    // uniform load.
                    Double lDeformation_w = (1 + lfi * lfip) * lfi * lfip * l_q_Ed * Math.Pow(l_Length, 4) / (24 * l_EI);

                    Double lDeformation_p = 0;

                    // Each half uses the distance to its nearer support, so the shape stays
                    // symmetric; at lfi = 0.5 it gives PL³/(48EI).
                    if (lfi <= 0.5)
                    { lDeformation_p = (0.75 - lfi * lfi) * lfi * l_P_z_Ed * l_Length * l_Length * l_Length / (12 * l_EI); }

					if (lfi > 0.5)
					{ lDeformation_p = (0.75 - lfip * lfip) * lfip * l_P_z_Ed * l_Length * l_Length * l_Length / (12 * l_EI); }
				

                    // End moment deflections follow the usual cubic shape functions and are zero
                    // at both supports.
                    Double lDeformation1 = (1 - lfip * lfip) * lfip * l_M_y_left_Ed * l_Length * l_Length / (6 * l_EI);
                    Double lDeformation2 = (1 - lfi * lfi) * lfi * l_M_y_right_Ed * l_Length * l_Length / (6 * l_EI);
                    this.l_u_z_i = lDeformation_w + lDeformation_p + lDeformation1 + lDeformation2;
                }

            }//end of CalculateForces_simpleB
            #endregion "##  public methods  ##"


            #region "##  public Properties  ##"
            /// <summary> Normal force in the cross </summary>
            public Double N_i
            {
                get
                {
                    return this.l_N_i;
                }
            } //end of N_i    

            /// <summary> mement in z-y-plane in the cross </summary>
            public Double M_i
            {
                get
                {
                    return this.l_M_i;
                }
            } //end of M_i    

            /// <summary> shear force in the cross </summary>
            public Double V_i
            {
                get
                {
                    return this.l_V_i;
                }
            } //end of V_i     

            /// <summary> Deformation in the cross </summary>
            public Double u_i
            {
                get
                {
                    return this.l_u_z_i;
                }
            }  //end of u_i    
            #endregion "##  public Properties  ##"
        }
        #endregion "##  internal classes  ##"


    }// end of class Statics

}//end of namespace Processing
