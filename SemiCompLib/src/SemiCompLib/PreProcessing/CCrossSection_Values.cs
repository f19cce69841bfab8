namespace SemiCompLib.PreProcessing {
    
    using System;
    using SemiCompLib.DataClasses;
    
    
    /// <summary>
    /// Holds the section properties of one member, all computed once in the constructor from the
    /// input dimensions. Torsion and warping constants are set only for I-sections; for hollow
    /// sections I_tor and I_w stay 0.
    /// </summary>
    public class CCrossSection_Values {
        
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
        
        private double alphaLT;
        
        private double iTor;
        
        private double iW;
        
        /// <summary>
        /// Dispatches on the section type and its finishing. A type or finishing that matches no
        /// branch returns with every property left at 0. The same holds for the buckling factors of
        /// a CHS whose finishing is neither hot-finished nor cold-formed.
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
        
        /// <summary>
        /// Rolled I-section. Lengths are in metres and the yield strength is in Pa, so 4.6e+08 is
        /// 460 MPa and 0.04 is a 40 mm flange. A yield strength of exactly 4.6e+08 takes the
        /// higher-strength branch.
        /// </summary>
        private void MP_IHCS(SInput_Data a) {
            double b = a.IH_Height;
            double c = a.IH_Width;
            double d = a.IH_Tweb;
            double i = a.IH_Tflange;
            double j = a.IH_Radius;
            double k = a.f_yield;
            // Sets I_tor and I_w first. The code below never writes those two fields, so the order
            // of this call does not matter to them.
            this.MP_IHCS_BASE(a);


            // The height-to-width ratio and the flange thickness select the curve. For example,
            // height 0.3 and width 0.15 give a ratio of 2.0, so a 0.012 flange uses the first
            // branch.
            if ((((b / c) > 1.2) && (i <= 0.04))) {
                if ((k < 4.6e+08)) {
                    this.alphaYY = 0.21;
                    this.alphaZZ = 0.34;
                }
                else {
                    this.alphaYY = 0.13;
                    this.alphaZZ = 0.13;
                }
            }
            else {
                if ((((b / c) > 1.2) && ((i > 0.04) && (i <= 0.1)))) {
                    if ((k < 4.6e+08)) {
                        this.alphaYY = 0.34;
                        this.alphaZZ = 0.49;
                    }
                    else {
                        this.alphaYY = 0.21;
                        this.alphaZZ = 0.21;
                    }
                }
                else {
                    if ((((b / c) <= 1.2) && (i <= 0.1))) {
                        if ((k < 4.6e+08)) {
                            this.alphaYY = 0.34;
                            this.alphaZZ = 0.49;
                        }
                        else {
                            this.alphaYY = 0.21;
                            this.alphaZZ = 0.21;
                        }
                    }
                    else {
                        if ((((b / c) <= 1.2) && (i > 0.1))) {
                            if ((k < 4.6e+08)) {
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


            // The lateral-torsional factor depends only on the ratio. A ratio of exactly 2 gets
            // the lower value.
            if (((b / c) 
                        <= 2d)) {
                this.alphaLT = 0.34;
            }
            else {
                if (((b / c) 
                            > 2d)) {
                    this.alphaLT = 0.49;
                }
            }
			
            // Clear web depth between the two root radii. Several fillet terms below measure their
            // lever arms from it.
            double l = (b - (2d * i) - (2d * j));
            this.area = (((2d * c) * i) + ((b - (2d * i)) * d) + (0.8584073464102069 * (j * j)));
            this.iyy = ((c / 6d) * System.Math.Pow(i, 3d))
                        + ((0.5 * c) * (i * System.Math.Pow((b - i), 2d)))
                        + ((d / 12d) * System.Math.Pow((b - (2d * i)), 3d))
                        + (System.Math.Pow(j, 4d) * (0.3333333333333333 - (0.7853981633974483 * (1d - System.Math.Pow(0.8488263631567752, 2d)))))
                        + ((j * j) * (System.Math.Pow((l + j), 2d) - (3.141592653589793 * System.Math.Pow(((0.5 * l) + ((4d * j) / 9.42477796076938)), 2d))));
            this.izz = ((i / 6d) * System.Math.Pow(c, 3d))
                        + (((b - (2d * i)) * System.Math.Pow(d, 3d)) / 12d)
                        + (System.Math.Pow(j, 4d) * (0.3333333333333333 - (0.7853981633974483 * (1d - System.Math.Pow(0.8488263631567752, 2d)))))
                        + ((j * j) * (System.Math.Pow((d + j), 2d) - (3.141592653589793 * System.Math.Pow((((0.5 * d) + j) - ((4d * j) / 9.42477796076938)), 2d))));
			
            this.wYEl = ((2d * this.iyy) / b);
            this.wZEl = ((2d * this.izz) / c);
            // The plastic modulus is built in two statements. The first adds the full fillet
            // squares about the section centre, and the second removes the circular parts at their
            // centroid offset of 4r/(3π).
            this.wYPl = ((c * i) * (b - i)) + ((0.25 * d) * System.Math.Pow((b - (2d * i)), 2d)) + ((2d * (j * j)) * (l + j));
            this.wYPl = this.wYPl - ((j * j) * 3.141592653589793 * ((0.5 * l) + 4d * j / 9.42477796076938));
            this.wZPl = ((0.5 * i) * (c * c)) + ((0.25 * (b - (2d * i))) * (d * d)) + ((2d * (j * j)) * (d + j))
                        - (((j * j) * 3.141592653589793) * (((0.5 * d) + j) - ((4d * j) / 9.42477796076938)));
        }
        
        /// <summary>
        /// Welded I-section. It has no root radius, so area, inertias and plastic moduli use only
        /// flange and web rectangles, and the yield strength does not affect the factors.
        /// </summary>
        private void MP_IHCS_Welded(SInput_Data a) {
            double b = a.IH_Height;
            double c = a.IH_Width;
            double d = a.IH_Tweb;
            double i = a.IH_Tflange;
            double j = a.f_yield;
            this.MP_IHCS_BASE(a);


            if ((i <= 0.04)) {
                this.alphaYY = 0.34;
                this.alphaZZ = 0.49;
            }
            else {
                this.alphaYY = 0.49;
                this.alphaZZ = 0.76;
            }

            if (((b / c) 
                        <= 2d)) {
                this.alphaLT = 0.49;
            }
            else {
                if (((b / c) 
                            > 2d)) {
                    this.alphaLT = 0.76;
                }
			}
            // Web height between the flanges. It is reused in area, Izz and Wz,pl.
            double k = (b - (2d * i));
            this.area = (((2d * c) * i) + (k * d));
            this.iyy = ((c / 6d) * System.Math.Pow(i, 3d))
                        + ((0.5 * c) * (i * System.Math.Pow((b - i), 2d)))
                        + ((d / 12d) * System.Math.Pow((b - (2d * i)), 3d));
            this.izz = (((i / 6d) * System.Math.Pow(c, 3d)) + (k 
                        * (System.Math.Pow(d, 3d) / 12d)));
            this.wYEl = ((2d * this.iyy) / b);
            this.wZEl = ((2d * this.izz) / c);
            this.wYPl = (((c * i) * (b - i)) + ((0.25 * d) * System.Math.Pow((b - (2d * i)), 2d)));
            this.wZPl = ((0.5 * i) * (c * c)) + ((0.25 * k) * (d * d));
        }

        /// <summary>
        /// Hot-finished RHS. The outer corner radius is taken as 1.5 t and the inner radius as t.
        /// For example, t = 0.01 gives radii of 0.015 and 0.01.
        /// </summary>
        private void MP_RHS_HotFinished(SInput_Data a) {
            double b = a.RHS_Height;
            double c = a.RHS_Width;
            double d = a.RHS_T;
            double i = a.f_yield;

            if ((i < 4.6e+08)) {
                this.alphaYY = 0.21;
                this.alphaZZ = 0.21;
            }
            else {
                this.alphaYY = 0.13;
                this.alphaZZ = 0.13;
            }
            double j = (1.5 * d);
            double k = d;
            // l and m are the areas removed at one outer corner and added back at one inner
            // corner. n, o, p and q are the distances of those corner pieces from the centroid,
            // about each axis. r and s are the corners' own second moments.
            double l = ((j * j) * 0.21460183660255172);
            double m = ((k * k) * 0.21460183660255172);
            double n = ((0.5 * b) 
                        - ((j * 0.5752220392306207) / 2.5752220392306207));
            double o = ((0.5 * (b 
                            - (2d * d))) 
                        - ((k * 0.5752220392306207) / 2.5752220392306207));
            double p = ((0.5 * c) - ((j 
                            * 0.5752220392306207) / 2.5752220392306207));
            double q = ((0.5 * (c 
                            - (2d * d))) 
                        - ((k * 0.5752220392306207) / 2.5752220392306207));
            double r = (System.Math.Pow(j, 4d) * 0.0075451156415966);
            double s = (System.Math.Pow(k, 4d) * 0.0075451156415966);

            // Gross rectangle wall area, less the four outer corner pieces, plus the four inner
            // ones. The corners enter as the difference of the squared radii.
            this.area = ((2d * d) * ((c + b) - (2d * d)) - (0.8584073464102069 * ((j * j) - (k * k))));
            // Outer box minus inner box. Then each of the four outer corner pieces is subtracted
            // with its parallel-axis term, and each inner piece is added back.
            this.iyy = (((c * b) * (b * b)) / 12d)
                        - (((c - (2d * d)) * System.Math.Pow((b - (2d * d)), 3d)) / 12d)
                        - (4d * (r + (l * (n * n))))
                        + (4d * (s + (m * (o * o))));
            this.izz = (((b * c) * (c * c)) / 12d)
                        - (((b - (2d * d)) * System.Math.Pow((c - (2d * d)), 3d)) / 12d)
                        - (4d * (r + (l * (p * p))))
                        + (4d * (s + (m * (q * q))));
            this.wYEl = ((2d * this.iyy) / b);
            this.wZEl = ((2d * this.izz) / c);
            // The modulus is completed on the next line, where the inner-corner contribution is
            // added. Both statements must stay together.
            this.wYPl = ((((0.25 * c) * (b * b)) - ((0.25 * (c 
                            - (2d * d))) * System.Math.Pow((b - (2d * d)), 2d))) - (4d * (l * n)));
            this.wYPl = this.wYPl + (4d * (m * o));
            this.wZPl = ((((0.25 * b) * (c * c)) - ((0.25 
                            * (b - (2d * d))) 
                            * System.Math.Pow((c - (2d 
                            * d)), 2d))) - (4d * (l * p)));
            this.wZPl = this.wZPl + (4d * (m * q));

        }

        /// <summary>
        /// Cold-formed RHS. The corner radii step with wall thickness. Up to 0.006 they are 2t and
        /// t, up to 0.01 they are 2.5t and 1.5t, and above that 3t and 2t. A thickness of exactly
        /// 0.006 or 0.01 falls in the lower band. The rest matches the hot-finished case.
        /// </summary>
        private void MP_RHS_ColdFormed(SInput_Data a) {
            double b = a.RHS_Height;
            double c = a.RHS_Width;
            double d = a.RHS_T;
            double i = a.f_yield;
            this.alphaYY = 0.49;
            this.alphaZZ = 0.49;

            double j;
            double k;
            if ((d <= 0.006)) {
                j = (2d * d);
                k = (1d * d);
            }
            else {
                if (((d > 0.006) 
                            && (d <= 0.01))) {
                    j = (2.5 * d);
                    k = (1.5 * d);
                }
                else {
                    j = (3d * d);
                    k = (2d * d);
                }
            }
            double l = ((j * j) * 0.21460183660255172);
            double m = ((k * k) * 0.21460183660255172);
            double n = ((0.5 * b) 
                        - ((j * 0.5752220392306207) / 2.5752220392306207));
            double o = ((0.5 * (b 
                            - (2d * d))) 
                        - ((k * 0.5752220392306207) / 2.5752220392306207));
            double p = ((0.5 * c) - ((j 
                            * 0.5752220392306207) / 2.5752220392306207));
            double q = ((0.5 * (c 
                            - (2d * d))) 
                        - ((k * 0.5752220392306207) / 2.5752220392306207));
            double r = (System.Math.Pow(j, 4d) * 0.0075451156415966);
            double s = (System.Math.Pow(k, 4d) * 0.0075451156415966);

            this.area = ((2d * d) * ((c + b) - (2d * d))) - (0.8584073464102069 * ((j * j) - (k * k)));
            this.iyy = (((c * b) * (b * b)) / 12d)
                        - (((c - (2d * d)) * System.Math.Pow((b - (2d * d)), 3d)) / 12d)
                        - (4d * (r + (l * (n * n))))
                        + (4d * (s + (m * (o * o))));
            this.izz = (((b * c) * (c * c)) / 12d)
                        - (((b - (2d * d)) * System.Math.Pow((c - (2d * d)), 3d)) / 12d)
                        - (4d * (r + (l * (p * p))))
                        + (4d * (s + (m * (q * q))));
            this.wYEl = ((2d * this.iyy) / b);
            this.wZEl = ((2d * this.izz) / c);
            this.wYPl = ((((0.25 * c) * (b * b)) - ((0.25 * (c 
                            - (2d * d))) * System.Math.Pow((b - (2d * d)), 2d))) - (4d * (l * n)));
            this.wYPl = this.wYPl + (4d * (m * o));
            this.wZPl = ((((0.25 * b) * (c * c)) - ((0.25 
                            * (b - (2d * d))) 
                            * System.Math.Pow((c - (2d 
                            * d)), 2d))) - (4d * (l * p)));
            this.wZPl = this.wZPl + (4d * (m * q));
        }

        /// <summary>
        /// Welded RHS with square corners. i and j are the clear inner height and width, so the
        /// section is treated as two webs plus two flanges.
        /// </summary>
        private void MP_RHS_Welded(SInput_Data a) {
            double b = a.RHS_Height;
            double c = a.RHS_Width;
            double d = a.RHS_T;
            double m = a.f_yield;
            double i = (b - (2d 
                        * d));
            double j = (c - (2d 
                        * d));

            this.alphaYY = 0.49;
            this.alphaZZ = 0.49;

            this.area = ((2d 
                        * d) * (i + c));
            // Webs about their own axis, plus the flanges about their own axis, plus the flange
            // parallel-axis term at (h - t)/2.
            this.iyy = (((d * (i * i)) * i) / 6d)
                        + ((c * (d * (d * d))) / 6d)
                        + ((0.25 * ((b - d) * (b - d))) * ((c * d) * 2d));
            this.izz = (((d * (j * j)) * j) / 6d)
                        + ((b * (d * (d * d))) / 6d)
                        + ((0.25 * ((c - d) * (c - d))) * ((b * d) * 2d));
            this.wYEl = ((2d * this.iyy) / b);
            this.wZEl = ((2d * this.izz) / c);
            this.wYPl = ((0.5 * d) * (i * i));
            this.wYPl = this.wYPl + (c 
                        * (d * (b - d)));
            this.wZPl = ((0.5 * d) * (j * j));
            this.wZPl = this.wZPl + (b 
                        * (d * (c - d)));

        }

        /// <summary>
        /// CHS. i is the inner diameter. For example, D = 0.2 and t = 0.01 give i = 0.18 and area
        /// π(0.04 - 0.0324)/4 ≈ 5.97e-3.
        /// </summary>
        private void MP_CHS(SInput_Data a) {
            double b = a.CHS_D;
            double c = a.CHS_T;
            double d = a.f_yield;
            double i = (b - (2d * c));

            if ((a.CHS_finish == ECHS_finishing.hotrolled)) {
                if ((d < 4.6e+08)) {
                    this.alphaYY = 0.21;
                    this.alphaZZ = 0.21;
                }
                else {
                    this.alphaYY = 0.13;
                    this.alphaZZ = 0.13;
                }
            }

            if ((a.CHS_finish == ECHS_finishing.coldformed)) {
                this.alphaYY = 0.49;
                this.alphaZZ = 0.49;
            }

            this.area = ((3.141592653589793 
                        * ((b * b) 
                        - (i * i))) / 4d);
            this.iyy = ((3.141592653589793 
                        * (System.Math.Pow(b, 4d) - System.Math.Pow(i, 4d))) / 64d);
            // The tube is axisymmetric, so both axes share every property.
            this.izz = this.iyy;
            this.wYEl = ((2d * this.iyy) / b);
            this.wZEl = this.wYEl;
            // Plastic modulus of a tube, (D³ - d³)/6.
            this.wYPl = ((System.Math.Pow(b, 3d) 
                        - System.Math.Pow(i, 3d)) / 6d);
            this.wZPl = this.wYPl;
        }
        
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
        /// welded section is expected to supply a radius of 0. Then s = 0 and the fillet terms drop
        /// out.
        /// </summary>
        private void MP_IHCS_BASE(SInput_Data a) {
            double b = a.IH_Height;
            double c = a.IH_Width;
            double d = a.IH_Tweb;
            double i = a.IH_Tflange;
            double j = a.IH_Radius;
            double k = a.f_yield;
            double l = this.MP_IHCS_Strip(i, c);
            double m = l;
            double n = this.MP_IHCS_Strip(d, b);
            // o and p are the web-flange junction strips. Passing min and max keeps the thinner
            // plate as the thickness argument of MP_IHCS_Strip.
            double o = this.MP_IHCS_Strip(System.Math.Min(d, i), System.Math.Max(d, i));
            double p = o;
            // The same junction strip is thickened by 0.4 r. Its difference from o is the extra
            // stiffness the root fillets give.
            double q = this.MP_IHCS_Strip(System.Math.Min((d 
                                + (0.4 * j)), (i + (0.4 * j))), System.Math.Max((d 
                                + (0.4 * j)), (i + (0.4 * j))));
            double r = q;

            double s;
            if ((j == 0d)) {
                s = 0d;
            }
            else {
                // The fillet weighting is 4 while the flange is wide enough, and it falls off
                // beyond that. It is continuous at the switch: when 6 tw + tf = b, 8/(1+1) = 4.
                // For example, tw = 0.01, tf = 0.02 and b = 0.1 give 0.08 ≤ 0.1, so s = 4.
                if ((((6d * d) + i) <= c)) {
                    s = 4d;
                }
                else {
                    s = (8d / (1d + (((6d * d) + i) / c)));
                }
            }
            // Sum of the three plate strips, less the doubly counted junctions scaled by (tw/b)²,
            // plus the fillet gain at both junctions.
            this.iTor = ((l + m) + n)
                        - ((System.Math.Pow((d / c), 2d) * o) + (System.Math.Pow((d / c), 2d) * p))
                        + (s * (q - o))
                        + (s * (r - p));
            // t is one flange's second moment about the minor axis, and u is the section's
            // minor-axis inertia including fillets. The warping constant scales t by (1 - t/u) and
            // by the square of the flange centre distance h - tf.
            double t = ((i * (c * c)) * c) / 12d;
            double u = ((i / 6d) * System.Math.Pow(c, 3d))
                        + (((b - (2d * i)) * System.Math.Pow(d, 3d)) / 12d)
                        + (System.Math.Pow(j, 4d) * (0.3333333333333333 - (0.7853981633974483 * (1d - System.Math.Pow(0.8488263631567752, 2d)))))
                        + ((j * j) * (System.Math.Pow((d + j), 2d) - (3.141592653589793 * System.Math.Pow((((0.5 * d) + j) - ((4d * j) / 9.42477796076938)), 2d))));
            this.iW = (t * (1d - 
                        (t / u))) 
                        * ((b - i) * (b - i));
		}
        /// <summary>
        /// Torsion constant of a thin rectangle with thickness a and length b: b a³/3 reduced by an
        /// end correction. b must be non-zero, and a ≤ b keeps the correction term small.
        /// </summary>
        private double MP_IHCS_Strip(double a, double b) {
            return (0.3333333333333333 
                        * (b 
                            * (a * (a 
                                * (a 
                                * (1d - ((a / b) 
                                * (0.633 - (0.055 
                                * ((a * (a * a)) / (b * (b * b))))))))))));
        }
    }
}
