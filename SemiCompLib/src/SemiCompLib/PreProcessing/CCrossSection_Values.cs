/*
 * Computes cross-section properties from an SInput_Data record: area, second moments, elastic and
 * plastic moduli, torsion and warping constants, and the alpha values. The constructor reads
 * CS_Type and the matching finish field, then calls at most one MP_ method. That method writes the
 * private fields, and the read-only properties return them unchanged. I-sections first run
 * MP_IHCS_BASE for I_tor and I_w, then compute the rest. The RHS and CHS paths never set iTor, iW
 * or alphaLT, so those read as 0 for them. The thickness and yield thresholds are fixed numbers,
 * so inputs must use the units those numbers assume.
 */
namespace SemiCompLib.PreProcessing {
    
    using System;
    using SemiCompLib.DataClasses;
    
    
    public class CCrossSection_Values {
        
        /// <summary>
        /// Used in the closed-form circle and fillet terms. It has the same double value as
        /// Math.PI.
        /// </summary>
        private const double pi = 3.141592653589793;
        
        private double area;
        
        private double iyy;
        
        private double izz;
        
        private double wYEl;
        
        private double wZEl;
        
        private double wYPl;
        
        private double wZPl;
        
        private double alphaYY;
        
        private double alphaZZ;
        
        /// <summary>
        /// Written only by MP_IHCS and MP_IHCS_Welded, where the choice depends on the height/width
        /// ratio. It stays 0 for RHS and CHS sections.
        /// </summary>
        private double alphaLT;
        
        /// <summary>
        /// Together with iW, written only by MP_IHCS_BASE, which both I-section methods call first.
        /// </summary>
        private double iTor;
        
        private double iW;
        
        /// <summary>
        /// All work happens here, so each property is fixed once construction ends. If no
        /// type/finish pair matches, nothing is written and every property reads 0.
        /// </summary>
        public CCrossSection_Values(SInput_Data aProfile) {
            ECrossSection_Type csType = aProfile.CS_Type;
            if ((csType == ECrossSection_Type.IH)) {
                if ((aProfile.IH_finish == EIH_finishing.rolled)) {
                    this.MP_IHCS(aProfile);
                    return;
                }
                if ((aProfile.IH_finish == EIH_finishing.welded)) {
                    this.MP_IHCS_Welded(aProfile);
                    return;
                }
            }
            // An IH profile whose finish is neither rolled nor welded falls through to here. It
            // fails this test and the CHS test in the else branch, so no MP_ method runs.
            if ((aProfile.CS_Type == ECrossSection_Type.RHS)) {
                if ((aProfile.RHS_finish == ERHS_finishing.welded)) {
                    this.MP_RHS_Welded(aProfile);
                    return;
                }
                if ((aProfile.RHS_finish == ERHS_finishing.hotrolled)) {
                    this.MP_RHS_HotFinished(aProfile);
                    return;
                }
                if ((aProfile.RHS_finish == ERHS_finishing.coldformed)) {
                    this.MP_RHS_ColdFormed(aProfile);
                    return;
                }
            }
            else {
                if ((aProfile.CS_Type == ECrossSection_Type.CHS)) {
                    this.MP_CHS(aProfile);
                }
            }
        }
        
        public double alpha_yy {
            get {
                return this.alphaYY;
            }
        }
        
        public double alpha_zz {
            get {
                return this.alphaZZ;
            }
        }
        
        public double alpha_LT {
            get {
                return this.alphaLT;
            }
        }
        
        public double Area {
            get {
                return this.area;
            }
        }
        
        public double Iyy {
            get {
                return this.iyy;
            }
        }
        
        public double Izz {
            get {
                return this.izz;
            }
        }
        
        public double W_y_el {
            get {
                return this.wYEl;
            }
        }
        
        public double W_z_el {
            get {
                return this.wZEl;
            }
        }
        
        public double W_y_pl {
            get {
                return this.wYPl;
            }
        }
        
        public double W_z_pl {
            get {
                return this.wZPl;
            }
        }
        
        private void MP_IHCS(SInput_Data aProfile) {
            double height = aProfile.IH_Height;
            double width = aProfile.IH_Width;
            double tw = aProfile.IH_Tweb;
            double tf = aProfile.IH_Tflange;
            double r = aProfile.IH_Radius;
            double fy = aProfile.f_yield;
            // Reads the same inputs but writes only iTor and iW, so calling it before the lines
            // below does not affect them.
            this.MP_IHCS_BASE(aProfile);


            // Alphas are chosen by two h/b bands and flange thickness tf, and each case then
            // splits on fy at 4.6e+08. For example, h = 0.3, b = 0.15 gives h/b = 2 > 1.2. With tf
            // = 0.012 ≤ 0.04 and fy = 3.55e+08, this gives alphaYY = 0.21 and alphaZZ = 0.34.
            if ((((height / width) > 1.2) && (tf <= 0.04))) {
                if ((fy < 4.6e+08)) {
                    this.alphaYY = 0.21;
                    this.alphaZZ = 0.34;
                }
                else {
                    this.alphaYY = 0.13;
                    this.alphaZZ = 0.13;
                }
            }
            else {
                if ((((height / width) > 1.2) && ((tf > 0.04) && (tf <= 0.1)))) {
                    if ((fy < 4.6e+08)) {
                        this.alphaYY = 0.34;
                        this.alphaZZ = 0.49;
                    }
                    else {
                        this.alphaYY = 0.21;
                        this.alphaZZ = 0.21;
                    }
                }
                else {
                    if ((((height / width) <= 1.2) && (tf <= 0.1))) {
                        if ((fy < 4.6e+08)) {
                            this.alphaYY = 0.34;
                            this.alphaZZ = 0.49;
                        }
                        else {
                            this.alphaYY = 0.21;
                            this.alphaZZ = 0.21;
                        }
                    }
                    else {
                        if ((((height / width) <= 1.2) && (tf > 0.1))) {
                            if ((fy < 4.6e+08)) {
                                this.alphaYY = 0.76;
                                this.alphaZZ = 0.76;
                            }
                            else {
                                this.alphaYY = 0.49;
                                this.alphaZZ = 0.49;
                            }
                        }
                    }
                }
            }


            // For the same example, h/b = 2 satisfies ≤ 2, so alphaLT = 0.34. A ratio just above 2
            // gives 0.49.
            if (((height / width) 
                        <= 2d)) {
                this.alphaLT = 0.34;
            }
            else {
                if (((height / width) 
                            > 2d)) {
                    this.alphaLT = 0.49;
                }
            }
			
            // c_web is the web depth left clear of both flanges and both root radii. It feeds the
            // fillet terms of iyy and wYPl.
            double c_web = (height - (2d * tf) - (2d * r));
            // Two flanges plus the web between them, plus an r² term for the root radii. With r =
            // 0 this reduces to the welded formula.
            this.area = (((2d * width) * tf) + ((height - (2d * tf)) * tw) + (0.8584073464102069 * (r * r)));
            // The terms are the two flanges about their own axes (b tf³/6 is 2 × b tf³/12), the
            // flanges moved to distance (h - tf)/2 (2·b·tf·((h-tf)/2)² = 0.5 b tf (h-tf)²) and the
            // web tw(h-2tf)³/12. The last two terms add the fillets.
            this.iyy = ((width / 6d) * System.Math.Pow(tf, 3d))
                        + ((0.5 * width) * (tf * System.Math.Pow((height - tf), 2d)))
                        + ((tw / 12d) * System.Math.Pow((height - (2d * tf)), 3d))
                        + (System.Math.Pow(r, 4d) * (0.3333333333333333 - (0.7853981633974483 * (1d - System.Math.Pow(0.8488263631567752, 2d)))))
                        + ((r * r) * (System.Math.Pow((c_web + r), 2d) - (pi * System.Math.Pow(((0.5 * c_web) + ((4d * r) / 9.42477796076938)), 2d))));
            // Same construction about the minor axis. This expression is repeated as izSection
            // inside MP_IHCS_BASE, so a change here must be mirrored there.
            this.izz = ((tf / 6d) * System.Math.Pow(width, 3d))
                        + (((height - (2d * tf)) * System.Math.Pow(tw, 3d)) / 12d)
                        + (System.Math.Pow(r, 4d) * (0.3333333333333333 - (0.7853981633974483 * (1d - System.Math.Pow(0.8488263631567752, 2d)))))
                        + ((r * r) * (System.Math.Pow((tw + r), 2d) - (pi * System.Math.Pow((((0.5 * tw) + r) - ((4d * r) / 9.42477796076938)), 2d))));
			
            // An elastic modulus is inertia over the extreme-fibre distance, I/(h/2) = 2I/h. These
            // lines must come after iyy and izz are set.
            this.wYEl = ((2d * this.iyy) / height);
            this.wZEl = ((2d * this.izz) / width);
            // A plastic modulus is the first moment of each half section about the axis. Flanges
            // give b·tf·(h-tf), the web gives tw(h-2tf)²/4, and the fillet terms come last. The
            // next line subtracts from this running value, so the two lines must stay in this
            // order.
            this.wYPl = ((width * tf) * (height - tf)) + ((0.25 * tw) * System.Math.Pow((height - (2d * tf)), 2d)) + ((2d * (r * r)) * (c_web + r));
            this.wYPl = this.wYPl - ((r * r) * pi * ((0.5 * c_web) + 4d * r / 9.42477796076938));
            this.wZPl = ((0.5 * tf) * (width * width)) + ((0.25 * (height - (2d * tf))) * (tw * tw)) + ((2d * (r * r)) * (tw + r))
                        - (((r * r) * pi) * (((0.5 * tw) + r) - ((4d * r) / 9.42477796076938)));
        }
        
        /// <summary>
        /// Welded I-section: the same plate formulas as MP_IHCS with the fillet terms omitted. The
        /// alphas here depend on tf alone, not on fy or on h/b.
        /// </summary>
        private void MP_IHCS_Welded(SInput_Data aProfile) {
            double height = aProfile.IH_Height;
            double width = aProfile.IH_Width;
            double tw = aProfile.IH_Tweb;
            double tf = aProfile.IH_Tflange;
            this.MP_IHCS_BASE(aProfile);


            // For example, tf = 0.012 gives 0.34 and 0.49. Any tf above 0.04 gives 0.49 and 0.76.
            if ((tf <= 0.04)) {
                this.alphaYY = 0.34;
                this.alphaZZ = 0.49;
            }
            else {
                this.alphaYY = 0.49;
                this.alphaZZ = 0.76;
            }

            if (((height / width) 
                        <= 2d)) {
                this.alphaLT = 0.49;
            }
            else {
                if (((height / width) 
                            > 2d)) {
                    this.alphaLT = 0.76;
                }
			}
            // hw is the web depth between the flanges. For h = 0.3, b = 0.15, tw = 0.008 and tf =
            // 0.012: hw = 0.276, and area = 2·0.15·0.012 + 0.276·0.008 = 0.005808.
            double hw = (height - (2d * tf));
            this.area = (((2d * width) * tf) + (hw * tw));
            this.iyy = ((width / 6d) * System.Math.Pow(tf, 3d))
                        + ((0.5 * width) * (tf * System.Math.Pow((height - tf), 2d)))
                        + ((tw / 12d) * System.Math.Pow((height - (2d * tf)), 3d));
            // Two flanges b³tf/12 each, giving tf b³/6, plus the web hw·tw³/12.
            this.izz = (((tf / 6d) * System.Math.Pow(width, 3d)) + (hw 
                        * (System.Math.Pow(tw, 3d) / 12d)));
            this.wYEl = ((2d * this.iyy) / height);
            this.wZEl = ((2d * this.izz) / width);
            // Flanges give b·tf·(h-tf) and the web gives tw·hw²/4. This matches the rolled formula
            // without its radius terms.
            this.wYPl = (((width * tf) * (height - tf)) + ((0.25 * tw) * System.Math.Pow((height - (2d * tf)), 2d)));
            this.wZPl = ((0.5 * tf) * (width * width)) + ((0.25 * hw) * (tw * tw));
        }

        /// <summary>
        /// Hot-finished RHS. The alphas split only on fy, and the corner radii follow from t alone.
        /// </summary>
        private void MP_RHS_HotFinished(SInput_Data aProfile) {
            double height = aProfile.RHS_Height;
            double width = aProfile.RHS_Width;
            double t = aProfile.RHS_T;
            double fy = aProfile.f_yield;

            if ((fy < 4.6e+08)) {
                this.alphaYY = 0.21;
                this.alphaZZ = 0.21;
            }
            else {
                this.alphaYY = 0.13;
                this.alphaZZ = 0.13;
            }
            // For t = 0.01, rOut = 0.015 and rIn = 0.01.
            double rOut = (1.5 * t);
            double rIn = t;
            // aOut and aIn are the areas removed at one outer corner and added back at one inner
            // corner. zOut, zIn, yOut and yIn are the distances of those corner pieces from the
            // centroid, about each axis. iOut and iIn are the corners' own second moments.
            double aOut = ((rOut * rOut) * 0.21460183660255172);
            double aIn = ((rIn * rIn) * 0.21460183660255172);
            double zOut = ((0.5 * height) 
                        - ((rOut * 0.5752220392306207) / 2.5752220392306207));
            double zIn = ((0.5 * (height 
                            - (2d * t))) 
                        - ((rIn * 0.5752220392306207) / 2.5752220392306207));
            double yOut = ((0.5 * width) - ((rOut 
                            * 0.5752220392306207) / 2.5752220392306207));
            double yIn = ((0.5 * (width 
                            - (2d * t))) 
                        - ((rIn * 0.5752220392306207) / 2.5752220392306207));
            double iOut = (System.Math.Pow(rOut, 4d) * 0.0075451156415966);
            double iIn = (System.Math.Pow(rIn, 4d) * 0.0075451156415966);

            // 2t(b + h - 2t) equals bh - (b-2t)(h-2t), the square-cornered tube. The r² term then
            // removes the outer corner area and restores the inner one. For b = 0.1, h = 0.2, t =
            // 0.01 the first part is 0.0056.
            this.area = ((2d * t) * ((width + height) - (2d * t)) - (0.8584073464102069 * ((rOut * rOut) - (rIn * rIn))));
            // Outer solid rectangle minus inner hollow rectangle. Then the four outer corner
            // pieces are removed and the four inner ones restored, each with its own moment plus
            // the parallel-axis term a·z².
            this.iyy = (((width * height) * (height * height)) / 12d)
                        - (((width - (2d * t)) * System.Math.Pow((height - (2d * t)), 3d)) / 12d)
                        - (4d * (iOut + (aOut * (zOut * zOut))))
                        + (4d * (iIn + (aIn * (zIn * zIn))));
            // Same as iyy with height and width swapped and the y distances used.
            this.izz = (((height * width) * (width * width)) / 12d)
                        - (((height - (2d * t)) * System.Math.Pow((width - (2d * t)), 3d)) / 12d)
                        - (4d * (iOut + (aOut * (yOut * yOut))))
                        + (4d * (iIn + (aIn * (yIn * yIn))));
            this.wYEl = ((2d * this.iyy) / height);
            this.wZEl = ((2d * this.izz) / width);
            // Outer bh²/4 minus the hollow inner rectangle, then the first moments of the four
            // outer corners are removed. The next line adds the inner corners, so both lines are
            // needed.
            this.wYPl = ((((0.25 * width) * (height * height)) - ((0.25 * (width 
                            - (2d * t))) * System.Math.Pow((height - (2d * t)), 2d))) - (4d * (aOut * zOut)));
            this.wYPl = this.wYPl + (4d * (aIn * zIn));
            this.wZPl = ((((0.25 * height) * (width * width)) - ((0.25 
                            * (height - (2d * t))) 
                            * System.Math.Pow((width - (2d 
                            * t)), 2d))) - (4d * (aOut * yOut)));
            this.wZPl = this.wZPl + (4d * (aIn * yIn));

        }

        /// <summary>
        /// Cold-formed RHS. The alphas are 0.49 for every fy, and the corner radii step with t in
        /// three bands.
        /// </summary>
        private void MP_RHS_ColdFormed(SInput_Data aProfile) {
            double height = aProfile.RHS_Height;
            double width = aProfile.RHS_Width;
            double t = aProfile.RHS_T;
            this.alphaYY = 0.49;
            this.alphaZZ = 0.49;

            double rOut;
            double rIn;
            // For example, t = 0.008 falls in the middle band, giving rOut = 0.02 and rIn = 0.012.
            // Any t above 0.01 uses 3t and 2t.
            if ((t <= 0.006)) {
                rOut = (2d * t);
                rIn = (1d * t);
            }
            else {
                if (((t > 0.006) 
                            && (t <= 0.01))) {
                    rOut = (2.5 * t);
                    rIn = (1.5 * t);
                }
                else {
                    rOut = (3d * t);
                    rIn = (2d * t);
                }
            }
            // From here on, the corner and section formulas are the same as in MP_RHS_HotFinished.
            // Only the radii differ, so a formula change must be made in both methods.
            double aOut = ((rOut * rOut) * 0.21460183660255172);
            double aIn = ((rIn * rIn) * 0.21460183660255172);
            double zOut = ((0.5 * height) 
                        - ((rOut * 0.5752220392306207) / 2.5752220392306207));
            double zIn = ((0.5 * (height 
                            - (2d * t))) 
                        - ((rIn * 0.5752220392306207) / 2.5752220392306207));
            double yOut = ((0.5 * width) - ((rOut 
                            * 0.5752220392306207) / 2.5752220392306207));
            double yIn = ((0.5 * (width 
                            - (2d * t))) 
                        - ((rIn * 0.5752220392306207) / 2.5752220392306207));
            double iOut = (System.Math.Pow(rOut, 4d) * 0.0075451156415966);
            double iIn = (System.Math.Pow(rIn, 4d) * 0.0075451156415966);

            this.area = ((2d * t) * ((width + height) - (2d * t))) - (0.8584073464102069 * ((rOut * rOut) - (rIn * rIn)));
            this.iyy = (((width * height) * (height * height)) / 12d)
                        - (((width - (2d * t)) * System.Math.Pow((height - (2d * t)), 3d)) / 12d)
                        - (4d * (iOut + (aOut * (zOut * zOut))))
                        + (4d * (iIn + (aIn * (zIn * zIn))));
            this.izz = (((height * width) * (width * width)) / 12d)
                        - (((height - (2d * t)) * System.Math.Pow((width - (2d * t)), 3d)) / 12d)
                        - (4d * (iOut + (aOut * (yOut * yOut))))
                        + (4d * (iIn + (aIn * (yIn * yIn))));
            this.wYEl = ((2d * this.iyy) / height);
            this.wZEl = ((2d * this.izz) / width);
            this.wYPl = ((((0.25 * width) * (height * height)) - ((0.25 * (width 
                            - (2d * t))) * System.Math.Pow((height - (2d * t)), 2d))) - (4d * (aOut * zOut)));
            this.wYPl = this.wYPl + (4d * (aIn * zIn));
            this.wZPl = ((((0.25 * height) * (width * width)) - ((0.25 
                            * (height - (2d * t))) 
                            * System.Math.Pow((width - (2d 
                            * t)), 2d))) - (4d * (aOut * yOut)));
            this.wZPl = this.wZPl + (4d * (aIn * yIn));
        }

        /// <summary>
        /// Welded RHS with square corners. hIn and bIn are the clear inner height and width, so the
        /// section is treated as two webs plus two flanges.
        /// </summary>
        private void MP_RHS_Welded(SInput_Data aProfile) {
            double height = aProfile.RHS_Height;
            double width = aProfile.RHS_Width;
            double t = aProfile.RHS_T;
            double hIn = (height - (2d 
                        * t));
            double bIn = (width - (2d 
                        * t));

            this.alphaYY = 0.49;
            this.alphaZZ = 0.49;

            // Two webs of height hIn plus two flanges of full width. For h = 0.2, b = 0.1, t =
            // 0.01: hIn = 0.18, and area = 0.02·0.28 = 0.0056.
            this.area = ((2d 
                        * t) * (hIn + width));
            // Two webs t·hIn³/12 (giving t·hIn³/6), two flanges about their own axes (b t³/6), and
            // the flanges' parallel-axis term 2·b·t·((h-t)/2)².
            this.iyy = (((t * (hIn * hIn)) * hIn) / 6d)
                        + ((width * (t * (t * t))) / 6d)
                        + ((0.25 * ((height - t) * (height - t))) * ((width * t) * 2d));
            // Mirrors iyy with the width and height roles swapped.
            this.izz = (((t * (bIn * bIn)) * bIn) / 6d)
                        + ((height * (t * (t * t))) / 6d)
                        + ((0.25 * ((width - t) * (width - t))) * ((height * t) * 2d));
            this.wYEl = ((2d * this.iyy) / height);
            this.wZEl = ((2d * this.izz) / width);
            // The two webs give 2·t·hIn²/4 = t·hIn²/2. The line after adds the flanges,
            // 2·b·t·(h-t)/2 = b·t·(h-t).
            this.wYPl = ((0.5 * t) * (hIn * hIn));
            this.wYPl = this.wYPl + (width 
                        * (t * (height - t)));
            this.wZPl = ((0.5 * t) * (bIn * bIn));
            this.wZPl = this.wZPl + (height 
                        * (t * (width - t)));

        }

        /// <summary>
        /// CHS. dIn is the inner diameter. For example, D = 0.2 and t = 0.01 give dIn = 0.18 and area
        /// π(0.04 - 0.0324)/4 ≈ 5.97e-3.
        /// </summary>
        private void MP_CHS(SInput_Data aProfile) {
            double diameter = aProfile.CHS_D;
            double t = aProfile.CHS_T;
            double fy = aProfile.f_yield;
            double dIn = (diameter - (2d * t));

            // Hot-rolled tubes split on fy. Cold-formed tubes take 0.49 for every fy. For any
            // other finish this method leaves the alphas unwritten.
            if ((aProfile.CHS_finish == ECHS_finishing.hotrolled)) {
                if ((fy < 4.6e+08)) {
                    this.alphaYY = 0.21;
                    this.alphaZZ = 0.21;
                }
                else {
                    this.alphaYY = 0.13;
                    this.alphaZZ = 0.13;
                }
            }

            if ((aProfile.CHS_finish == ECHS_finishing.coldformed)) {
                this.alphaYY = 0.49;
                this.alphaZZ = 0.49;
            }

            // Solid-disc formulas for D minus the same for dIn. Because the tube is symmetric,
            // izz, wZEl and wZPl copy the y values.
            this.area = ((pi 
                        * ((diameter * diameter) 
                        - (dIn * dIn))) / 4d);
            this.iyy = ((pi 
                        * (System.Math.Pow(diameter, 4d) - System.Math.Pow(dIn, 4d))) / 64d);
            this.izz = this.iyy;
            this.wYEl = ((2d * this.iyy) / diameter);
            this.wZEl = this.wYEl;
            // Plastic modulus of a tube, (D³ - d³)/6. For D = 0.2 and t = 0.01: (0.008 -
            // 0.005832)/6 ≈ 3.61e-4.
            this.wYPl = ((System.Math.Pow(diameter, 3d) 
                        - System.Math.Pow(dIn, 3d)) / 6d);
            this.wZPl = this.wYPl;
        }
        
        /// <summary>
        /// Only I-section paths set this, so RHS and CHS sections return 0.
        /// </summary>
        public double I_tor {
            get {
                return this.iTor;
            }
        }
        
        public double I_w {
            get {
                return this.iW;
            }
        }
        
        /// <summary>
        /// Torsion and warping constants for I-sections, shared by rolled and welded sections. A
        /// welded section is expected to supply a radius of 0. Then kFillet = 0 and the fillet
        /// terms drop out.
        /// </summary>
        private void MP_IHCS_BASE(SInput_Data aProfile) {
            double height = aProfile.IH_Height;
            double width = aProfile.IH_Width;
            double tw = aProfile.IH_Tweb;
            double tf = aProfile.IH_Tflange;
            double r = aProfile.IH_Radius;
            // Each plate is treated as a thin strip. The two flanges are equal, so the bottom
            // values copy the top ones.
            double itFlangeTop = this.MP_IHCS_Strip(tf, width);
            double itFlangeBottom = itFlangeTop;
            double itWeb = this.MP_IHCS_Strip(tw, height);
            // itJointTop and itJointBottom are the web-flange junction strips. Passing min and max
            // keeps the thinner plate as the thickness argument of MP_IHCS_Strip.
            double itJointTop = this.MP_IHCS_Strip(System.Math.Min(tw, tf), System.Math.Max(tw, tf));
            double itJointBottom = itJointTop;
            // The same junction strip is thickened by 0.4 r. Its difference from itJointTop is the
            // extra stiffness the root fillets give.
            double itFilletTop = this.MP_IHCS_Strip(System.Math.Min((tw 
                                + (0.4 * r)), (tf + (0.4 * r))), System.Math.Max((tw 
                                + (0.4 * r)), (tf + (0.4 * r))));
            double itFilletBottom = itFilletTop;

            double kFillet;
            if ((r == 0d)) {
                kFillet = 0d;
            }
            else {
                // The fillet weighting is 4 while the flange is wide enough, and it falls off
                // beyond that. It is continuous at the switch: when 6 tw + tf = b, 8/(1+1) = 4.
                // For example, tw = 0.01, tf = 0.02 and b = 0.1 give 0.08 ≤ 0.1, so kFillet = 4.
                if ((((6d * tw) + tf) <= width)) {
                    kFillet = 4d;
                }
                else {
                    kFillet = (8d / (1d + (((6d * tw) + tf) / width)));
                }
            }
            // Sum of the two flanges and the web, minus the junction strips scaled by (tw/b)²,
            // plus kFillet times the fillet gain. With r = 0 the fillet and junction strips are
            // equal, so the fillet terms are 0 whatever kFillet holds.
            this.iTor = ((itFlangeTop + itFlangeBottom) + itWeb)
                        - ((System.Math.Pow((tw / width), 2d) * itJointTop) + (System.Math.Pow((tw / width), 2d) * itJointBottom))
                        + (kFillet * (itFilletTop - itJointTop))
                        + (kFillet * (itFilletBottom - itJointBottom));
            // izFlange is one flange's second moment about the minor axis, and izSection is the
            // section's minor-axis inertia including fillets. The warping constant scales izFlange by
            // (1 - izFlange/izSection) and by the square of the flange centre distance h - tf.
            double izFlange = ((tf * (width * width)) * width) / 12d;
            // With r = 0 the r⁴ and r² terms vanish, so for welded sections this matches the
            // welded izz.
            double izSection = ((tf / 6d) * System.Math.Pow(width, 3d))
                        + (((height - (2d * tf)) * System.Math.Pow(tw, 3d)) / 12d)
                        + (System.Math.Pow(r, 4d) * (0.3333333333333333 - (0.7853981633974483 * (1d - System.Math.Pow(0.8488263631567752, 2d)))))
                        + ((r * r) * (System.Math.Pow((tw + r), 2d) - (pi * System.Math.Pow((((0.5 * tw) + r) - ((4d * r) / 9.42477796076938)), 2d))));
            // For example, tf = 0.012 and b = 0.15 give izFlange = 0.012·0.15³/12 ≈ 3.375e-6.
            this.iW = (izFlange * (1d - 
                        (izFlange / izSection))) 
                        * ((height - tf) * (height - tf));
		}
        /// <summary>
        /// Torsion constant of a thin rectangle with thickness t and length b: b t³/3 reduced by an
        /// end correction. b must be non-zero, and t ≤ b keeps the correction term small.
        /// </summary>
        private double MP_IHCS_Strip(double aThickness, double aLength) {
            // Example: t = 0.01 and b = 0.1 give t/b = 0.1 and (t/b)³ = 0.001. The factor is 1 -
            // 0.1·(0.633 - 0.055·0.001) = 0.9367055. With b t³/3 ≈ 3.333e-8, the result is ≈
            // 3.122e-8.
            return (0.3333333333333333 
                        * (aLength 
                            * (aThickness * (aThickness 
                                * (aThickness 
                                * (1d - ((aThickness / aLength) 
                                * (0.633 - (0.055 
                                * ((aThickness * (aThickness * aThickness)) / (aLength * (aLength * aLength))))))))))));
        }
    }
}
