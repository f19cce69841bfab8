/*
 * Searches for the angle Alpha and offset P_hesse of a plastic neutral axis so that a
 * cross-section's plastic capacities about y, about z and in axial force keep the proportions of
 * the loads, then returns each load over its capacity. Set_HI_Geometry or Set_RHS_Geometry and
 * InitLoad must run before the matching Calculate method. That method nests an angle bisection and
 * an offset bisection inside an outer loop of at most 11 passes. Each axis is evaluated by the
 * matching _Process method, which clips rectangular elements by the line and sums positive-side
 * area and first moments. Result holds a warning when the outer loop breaks.
 */
using System;
using CSML;

namespace PNA_Iteration
{
    public class PNAIteration
    {
        //Geometry fields
        IH_Geometry _IHGeometry;
        /// <summary>
        /// Each Calculate/Process pair reads only its own geometry field: the IH pair uses
        /// _IHGeometry and the RHS pair uses _RHSGeometry. Both can therefore be set on one
        /// instance and either calculation run.
        /// </summary>
        RHS_Geometry _RHSGeometry;

        //Fields for the loads
        double M_Y;
        /// <summary>
        /// InitLoad stores magnitudes only, so the signs of the moments and the axial force never
        /// reach the search. The Calculate methods read these three fields without changing them,
        /// so one InitLoad call can serve several calculations.
        /// </summary>
        double M_Z;
        double N_y;
        /// <summary>
        /// Each Calculate call sets this to null first and assigns one of two warning texts only
        /// when its outer loop ends through a break. A call whose outer loop is never entered
        /// returns with it still null.
        /// </summary>
        public string Result;

        //Constructor 
        public PNAIteration()
        {
        }

        /// <summary>
        /// Must precede CalculatePlasticNeutralAxis_IH and any direct IH_Process call, which read
        /// FlVec, StVec, the element sizes and GetCSArea from this geometry.
        /// </summary>
        public void Set_HI_Geometry(IH_Geometry aGeometry)
        {
            _IHGeometry = aGeometry;
        }

        /// <summary>
        /// Must precede CalculatePlasticNeutralAxis_RHS and any direct RHS_Process call, which read
        /// the same members from this geometry as the IH pair reads from its own.
        /// </summary>
        public void Set_RHS_Geometry(RHS_Geometry aGeometry)
        {
            _RHSGeometry = aGeometry;
        }

        /// <summary>
        /// Stores absolute values, so InitLoad(-80, 20, -40) leaves M_Y = 80, M_Z = 20 and N_y =
        /// 40. The loads are later divided by capacities of yield stress times modulus or area, so
        /// their units must match those products for the returned ratios to be dimensionless.
        /// </summary>
        public void InitLoad(double My_Ed, double Mz_Ed, double N_Ed)
        {
            M_Y = Math.Abs(My_Ed);
            M_Z = Math.Abs(Mz_Ed);
            N_y = Math.Abs(N_Ed);
        }

        /// <summary>
        /// Each outer pass first bisects the angle in [0, π/2] with the offset held, then bisects
        /// the offset with the angle held, then refreshes all three capacities at the new axis. The
        /// returned object carries Alpha, P_hesse and the three load-to-capacity ratios at the last
        /// axis reached.
        /// </summary>
        public PlasticNeutralAxis CalculatePlasticNeutralAxis_IH()
        {
            PlasticNeutralAxis PNAResult = new PlasticNeutralAxis();
            // Cleared here so that a message left by an earlier call is not read as coming from
            // this one.
            Result = null;
            //Eingabe Materialkennwerte (für künftige Weiterentwicklung bereits vorgesehen)
            double Fy = 235E+6;

            // main_moment picks the offset residual used later: 1 matches the axial ratio against
            // the y moment, 2 against the z moment. Equal moments count as 1, so M_Y = M_Z = 30
            // gives 1.
            int main_moment;
            if (Math.Abs(M_Y) >= Math.Abs(M_Z))
            {
                main_moment = 1;
            }
            else
            {
                main_moment = 2;
            };

            //Auswahl Hauptbeaspruchung
            double max_Load = Math.Max(Math.Max(Math.Abs(M_Y), Math.Abs(M_Z)), Math.Abs(N_y));

            //Bereinigen der Lasten, sodass nur größer 0 als schnittreaktion auftritt.
            double M_y_abs = Math.Abs(M_Y) / max_Load;
            // Dividing by the largest load scales the biggest of the three to 1 and keeps their
            // ratios, so M_Y = 80, M_Z = 20 and N = 40 give 1, 0.25 and 0.5. Only these ratios
            // enter the residuals, so the axis found depends on load proportions, not size. If all
            // three loads are 0, each value here is 0/0, which is NaN. Every residual comparison
            // below is then false and the outer loop is not entered.
            double M_z_abs = Math.Abs(M_Z) / max_Load;
            double N_y_abs = Math.Abs(N_y) / max_Load;
            // At angle 0 and offset 0 each corner's signed distance in IH_Process reduces to about
            // y. The axis is then the line y = 0, and only parts with y > 0 count. The y modulus
            // from that state seeds t_y before the first angle step.
            double alpha_y_relation = IH_Process(0, 0).Wpl_y_alpha;
            double alpha_z_relation = IH_Process(0.5 * Math.PI, 0).Wpl_z_alpha;
            double csArea = _IHGeometry.GetCSArea();

            //Abschätzung der plastischen Grenztragfähigkeit des Querschnitts
            double t_y = alpha_y_relation * Fy;

            //Variablenbelegung für Iteration
            //Predifenitionen
            double t_z = 0.0;
            // Because t_z and t_n start at 0, the first outer test reduces to |n·t_y|, |t_y·m_z|
            // and 0. With t_y nonzero, any axial or z load enters the loop. Pure M_y skips it, and
            // the ratios are then taken from IH_Process at the Alpha and P_hesse that a new
            // PlasticNeutralAxis carries.
            double t_n = 0.0;
            double maxiterationsteps = 0.0;
            double iterationsteps = 0.0;

            // The corner (−Width/2, Height/2) is given in the (z, y) order that IH_Process uses
            // for its distances. At Alpha = 0 its distance is Height/2, so a section 0.3 high
            // gives an offset bracket from 0.15 to 0.
            double correct_x = 0.5 * _IHGeometry.Height;
            double correct_y = -0.5 * _IHGeometry.Width;

            //Process-Object (für Geometriebetrieb)
            PNAProcessingResult RHSResult = new PNAProcessingResult();

            // Each term is a cross-multiplied ratio test: the second is zero when t_z/t_y equals
            // m_z/m_y, the first when t_n/t_y equals n/m_y, and the third when t_n/t_z equals
            // n/m_z. The tolerance 0.1 is absolute, in capacity units times normalised loads. For
            // example, with t_y = 235000, m_y = 1 and m_z = 0.25, the second test needs t_z within
            // 0.1 of 58750.
            while (Math.Abs(t_n * M_y_abs - N_y_abs * t_y) >= 0.1 || Math.Abs(t_z * M_y_abs - t_y * M_z_abs) >= 0.1 || Math.Abs(t_n * M_z_abs - N_y_abs * t_z) >= 0.1)
            {
                //Iteration für Lage PNA in Abhängigkeit von der Hauptbelastung (Momentenausmitte)
                //Variablenbelegung für Iteration
                double q_pna_m_z = 0.0;
                // The angle bracket is reset to [0, π/2] on every outer pass, while Alpha keeps
                // its value from the previous pass. The first step here therefore moves one
                // bracket end to that value.
                double x_pna_m_z = 0.5 * Math.PI;
                double alpha_steps = 0;
                // For any finite residual the absolute value is at least 0, so this loop ends only
                // through the pass counter below. A NaN residual makes the test false and skips
                // the loop.
                while (Math.Abs(t_z * M_y_abs - t_y * M_z_abs) >= 0)
                {
                    maxiterationsteps = maxiterationsteps + 1;
                    alpha_steps = alpha_steps + 1;
                    // A negative residual means t_z/t_y is below m_z/m_y, so the lower end moves
                    // up to Alpha and Alpha goes to the middle of the upper part; a positive
                    // residual does the reverse. With Alpha at 0, t_z = 0 and m_z = 0.25, the
                    // residual is negative and Alpha becomes π/4 ≈ 0.785. An exactly zero residual
                    // takes neither branch and leaves Alpha unchanged.
                    if (t_z * M_y_abs - t_y * M_z_abs < 0)
                    {
                        q_pna_m_z = PNAResult.Alpha;
                        PNAResult.Alpha = 0.5 * (q_pna_m_z + x_pna_m_z);
                    }
                    else if (t_z * M_y_abs - t_y * M_z_abs > 0)
                    {
                        x_pna_m_z = PNAResult.Alpha;
                        PNAResult.Alpha = 0.5 * (q_pna_m_z + x_pna_m_z);
                    }
                    //Ergebnis PNA
                    RHSResult = IH_Process(PNAResult.Alpha, PNAResult.P_hesse);

                    //Belegung innere Hebelsarme für Folgeberechnungen
                    t_y = RHSResult.Wpl_y_alpha * Fy;
                    // Both moduli come from one evaluation at the current Alpha and the unchanged
                    // P_hesse, so the next residual compares values for a single axis.
                    t_z = RHSResult.Wpl_z_alpha * Fy;
                    csArea = RHSResult.A_Normal;

                    // Breaks after the 17th pass. Every step after the first halves the [0, π/2]
                    // bracket, so its width is then about π/2 / 2^16 ≈ 2.4·10⁻⁵ rad.
                    if (alpha_steps > 16)
                    {
                        break;
                    }
                }
                // Prints the axial area after the angle search for diagnostics; the value does not
                // feed the calculation.
                Console.WriteLine(RHSResult.A_Normal);

                //Änderung PNA
                // This is the distance of the corner (correct_y, correct_x) from the line through
                // the centroid at the angle just found. It is only the opening value for one end
                // of the offset bracket, and the branches below overwrite it with the offset.
                double flange_displacement_z_rotated = correct_y * Math.Cos(PNAResult.Alpha + 0.5 * Math.PI) + correct_x * Math.Sin(PNAResult.Alpha + 0.5 * Math.PI);
                // The other end of the offset bracket starts at 0, which is an axis through the
                // coordinate origin. Both ends are rebuilt on every outer pass, while P_hesse
                // carries over from the last pass.
                double x_pna_q_p = 0.0;
                // Case 1 drives t_n·m_y − n·t_y and case 2 drives t_n·m_z − n·t_z. Using the
                // larger moment keeps t_n in the residual: were m_z 0 under case 2, the residual
                // would shrink to −n·t_z and give the offset search no signal from the axial area.
                switch (main_moment)
                {
                    case 1: //Hauptmoment um die y-Achse
                        double hesse_steps = 0;
                        // As in the angle loop, the test holds for any finite residual, so this
                        // loop ends after the 17th pass through the counter below.
                        while (Math.Abs(t_n * M_y_abs - N_y_abs * t_y) >= 0)
                        {
                            maxiterationsteps = maxiterationsteps + 1;
                            hesse_steps = hesse_steps + 1;
                            // A positive residual means t_n/t_y exceeds n/m_y, so the corner end
                            // moves in to P_hesse; a negative one moves the other end instead. On
                            // the first outer pass t_n is still 0, so with n > 0 the residual is
                            // negative. With ends 0.15 and 0 and P_hesse at 0, x_pna_q_p becomes 0
                            // and P_hesse becomes 0.075.
                            if (t_n * M_y_abs - N_y_abs * t_y > 0)
                            {
                                flange_displacement_z_rotated = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            else if (t_n * M_y_abs - N_y_abs * t_y < 0)
                            {
                                x_pna_q_p = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            RHSResult = IH_Process(PNAResult.Alpha, PNAResult.P_hesse);
                            Console.WriteLine(PNAResult.P_hesse);
                            t_y = RHSResult.Wpl_y_alpha * Fy;
                            // Only t_y and t_n are refreshed per offset step; t_z keeps its last
                            // value until the refresh after the switch.
                            t_n = RHSResult.A_Normal * Fy;

                            // Breaks after the 17th offset step. Every step after the first halves
                            // the bracket between the corner distance and 0.
                            if (hesse_steps > 16)
                            {
                                break;
                            }
                        }
                        break;
                    // Mirrors case 1 with the z modulus and m_z in place of y, updating t_z and
                    // t_n on each step. t_y stays at its last value until after the switch.
                    case 2: //Hauptmoment um die z-Achse
                        double loops = 0;
                        while (Math.Abs(t_n * M_z_abs - N_y_abs * t_z) >= 0)
                        {
                            maxiterationsteps = maxiterationsteps + 1;
                            loops = loops + 1;
                            if (t_n * M_z_abs - N_y_abs * t_z > 0)
                            {
                                flange_displacement_z_rotated = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            else if (t_n * M_z_abs - N_y_abs * t_z < 0)
                            {
                                x_pna_q_p = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            RHSResult = IH_Process(PNAResult.Alpha, PNAResult.P_hesse);
                            Console.WriteLine(PNAResult.P_hesse);
                            t_z = RHSResult.Wpl_z_alpha * Fy;
                            t_n = RHSResult.A_Normal * Fy;

                            // This case allows 21 steps before breaking, four more than case 1 and
                            // the angle search.
                            if (loops > 20)
                            {
                                break;
                            }
                        }
                        break;
                }
                // One more evaluation at the final Alpha and P_hesse refreshes all three
                // capacities together, so the outer test and the next angle search see values for
                // the same axis.
                RHSResult = IH_Process(PNAResult.Alpha, PNAResult.P_hesse);
                t_y = RHSResult.Wpl_y_alpha * Fy;
                t_z = RHSResult.Wpl_z_alpha * Fy;
                t_n = RHSResult.A_Normal * Fy;
                iterationsteps = iterationsteps + 1;

                //Vorbereitung bzw. Verhindern Endlosschleife
                if (iterationsteps > 10)
                {
                    // After the 11th outer pass the search stops with this text, which says no
                    // neutral axis was found for an iteration step and results are only given up
                    // to this value. This test comes before the convergence test, so an 11th pass
                    // that also meets the tolerance still reports this text. Alpha and P_hesse
                    // keep their last values, and the ratios are computed at them.
                    Result = "Beim Berechnen der 3-D Interaktionsbeziehung wird für einen Iterationsschritt kein PNA gefunden!Ergebnisse der Interaktionsbeziehung werden nur bis zu diesem Wert ausgegeben";
                    break;
                }
                else if (Math.Abs(t_n * M_y_abs - N_y_abs * t_y) <= 0.1 && Math.Abs(t_z * M_y_abs - t_y * M_z_abs) <= 0.1 && Math.Abs(t_n * M_z_abs - N_y_abs * t_z) <= 0.1)
                {
                    // This is the loop's exit test with ≤ in place of <. A run that meets the
                    // tolerance inside the loop therefore leaves here with this text, which says
                    // the result may be inaccurate, in Result rather than null.
                    Result = "Achtung Ergebnis der 3-D Interaktionsbeziehung ungenau, da der PNA im selben Spannungsbereich liegt mehrere Male pro Iterationsschritt auftritt";
                    break;
                }
            }
            RHSResult = IH_Process(PNAResult.Alpha, PNAResult.P_hesse);
            // The ratios use the raw load magnitudes, not the normalised ones, over capacities at
            // the final axis scaled by the fixed Fy of 235E+6. For example, M_Y = 100000 with
            // Wpl_y_alpha = 0.001 gives 100000 / 235000 ≈ 0.426. A zero A_Normal makes n_Res
            // infinite for N > 0 and NaN for N = 0, following double division.
            PNAResult.my_Res = M_Y / (RHSResult.Wpl_y_alpha * Fy);
            PNAResult.mz_Res = M_Z / (RHSResult.Wpl_z_alpha * Fy);
            PNAResult.n_Res = N_y / (RHSResult.A_Normal * Fy);
            return PNAResult;
        }

        //Function determines Maximum 
        public double MaxValue(params double[] values)
        {
            // Starts from the first element and lets Math.Max keep the larger, so MaxValue(3, 7,
            // 5) returns 7; the loop compares index 0 with itself without effect. An empty array
            // throws IndexOutOfRangeException here, and any NaN entry makes the result NaN.
            double max = values[0];
            for (int i = 0; i < values.Length; i++)
            {
                max = Math.Max(max, values[i]);
            }
            return max;
        }

        /// <summary>
        /// Runs the same search as CalculatePlasticNeutralAxis_IH step for step, but reads
        /// _RHSGeometry and evaluates every axis with RHS_Process. The largest load comes from
        /// MaxValue instead of nested Math.Max, with the same value.
        /// </summary>
        public PlasticNeutralAxis CalculatePlasticNeutralAxis_RHS()
        {
            PlasticNeutralAxis PNAResult = new PlasticNeutralAxis();
            Result = null;
            //Eingabe Materialkennwerte (für künftige Weiterentwicklung bereits vorgesehen)
            double Fy = 235E+6;

            // Ties go to the y moment: M_Y = 10 with M_Z = 10 selects case 1, while M_Y = 10 with
            // M_Z = 12 selects case 2.
            int main_moment;
            if (Math.Abs(M_Y) >= Math.Abs(M_Z))
            {
                main_moment = 1;
            }
            else
            {
                main_moment = 2;
            };

            //Auswahl Hauptbeaspruchung
            double max_Load = MaxValue(Math.Abs(M_Y), Math.Abs(M_Z), Math.Abs(N_y));

            //Bereinigen der Lasten, sodass nur größer 0 als schnittreaktion auftritt.
            double M_y_abs = Math.Abs(M_Y) / max_Load;
            // Loads of 40, 120 and 60 give max_Load 120 and normalised values 0.333, 1 and 0.5.
            // The z moment then governs, and main_moment is 2.
            double M_z_abs = Math.Abs(M_Z) / max_Load;
            double N_y_abs = Math.Abs(N_y) / max_Load;
            // RHS_Process at angle 0 and offset 0 gives the y modulus for the axis y = 0, which
            // seeds t_y.
            double alpha_y_relation = RHS_Process(0, 0).Wpl_y_alpha;
            double alpha_z_relation = RHS_Process(0.5 * Math.PI, 0).Wpl_z_alpha;
            double csArea = _RHSGeometry.GetCSArea();

            //Abschätzung der plastischen Grenztragfähigkeit des Querschnitts
            double t_y = alpha_y_relation * Fy;

            //Variablenbelegung für Iteration
            //Predifenitionen
            double t_z = 0.0;
            // As in the IH method, starting t_z and t_n at 0 means a load with no z moment and no
            // axial part skips the outer loop.
            double t_n = 0.0;
            double maxiterationsteps = 0.0;
            double iterationsteps = 0.0;

            // This is the corner in (z, y) order. Width 0.2 and Height 0.3 give correct_y = −0.1
            // and correct_x = 0.15.
            double correct_x = 0.5 * _RHSGeometry.Height;
            double correct_y = -0.5 * _RHSGeometry.Width;

            //Process-Object (für Geometriebetrieb)
            PNAProcessingResult RHSResult = new PNAProcessingResult();

            // Uses the same three ratio residuals and 0.1 tolerance. With m_y = 1/3, m_z = 1 and
            // t_z = 60000, the second test is met only when t_y lies within 0.1 of 20000.
            while (Math.Abs(t_n * M_y_abs - N_y_abs * t_y) >= 0.1 || Math.Abs(t_z * M_y_abs - t_y * M_z_abs) >= 0.1 || Math.Abs(t_n * M_z_abs - N_y_abs * t_z) >= 0.1)
            {
                //Iteration für Lage PNA in Abhängigkeit von der Hauptbelastung (Momentenausmitte)
                //Variablenbelegung für Iteration
                double q_pna_m_z = 0.0;
                double x_pna_m_z = 0.5 * Math.PI;
                double alpha_steps = 0;
                while (Math.Abs(t_z * M_y_abs - t_y * M_z_abs) >= 0)
                {
                    maxiterationsteps = maxiterationsteps + 1;
                    alpha_steps = alpha_steps + 1;
                    // The bisection direction matches the IH method. With the bracket [0, π/2],
                    // Alpha = π/4 and a positive residual, the upper end becomes π/4 and Alpha
                    // becomes π/8 ≈ 0.393.
                    if (t_z * M_y_abs - t_y * M_z_abs < 0)
                    {
                        q_pna_m_z = PNAResult.Alpha;
                        PNAResult.Alpha = 0.5 * (q_pna_m_z + x_pna_m_z);
                    }
                    else if (t_z * M_y_abs - t_y * M_z_abs > 0)
                    {
                        x_pna_m_z = PNAResult.Alpha;
                        PNAResult.Alpha = 0.5 * (q_pna_m_z + x_pna_m_z);
                    }
                    // Each angle step costs a full RHS_Process pass over all flange and web nodes
                    // plus console output, and the 17-step cap bounds that work.
                    RHSResult = RHS_Process(PNAResult.Alpha, PNAResult.P_hesse);
                    t_y = RHSResult.Wpl_y_alpha * Fy;
                    t_z = RHSResult.Wpl_z_alpha * Fy;
                    csArea = RHSResult.A_Normal;

                    if (alpha_steps > 16)
                    {
                        break;
                    }
                }
                Console.WriteLine(RHSResult.A_Normal);

                //Änderung PNA
                double flange_displacement_z_rotated = correct_y * Math.Cos(PNAResult.Alpha + 0.5 * Math.PI) + correct_x * Math.Sin(PNAResult.Alpha + 0.5 * Math.PI);
                double x_pna_q_p = 0.0;
                switch (main_moment)
                {
                    case 1: //Hauptmoment um die y-Achse
                        double hesse_steps = 0;
                        while (Math.Abs(t_n * M_y_abs - N_y_abs * t_y) >= 0)
                        {
                            maxiterationsteps = maxiterationsteps + 1;
                            hesse_steps = hesse_steps + 1;
                            // After a first step that left x_pna_q_p = 0 and P_hesse = 0.075, a
                            // positive residual sets the corner end to 0.075 and P_hesse to
                            // 0.0375.
                            if (t_n * M_y_abs - N_y_abs * t_y > 0)
                            {
                                flange_displacement_z_rotated = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            else if (t_n * M_y_abs - N_y_abs * t_y < 0)
                            {
                                x_pna_q_p = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            RHSResult = RHS_Process(PNAResult.Alpha, PNAResult.P_hesse);
                            Console.WriteLine(PNAResult.P_hesse);
                            t_y = RHSResult.Wpl_y_alpha * Fy;
                            // t_n follows A_Normal times Fy. In this case t_z is not refreshed
                            // until after the switch.
                            t_n = RHSResult.A_Normal * Fy;

                            if (hesse_steps > 16)
                            {
                                break;
                            }
                        }
                        break;
                    case 2: //Hauptmoment um die z-Achse
                        // Case 2 bisects the offset against t_n·m_z − n·t_z and allows up to 21
                        // steps.
                        double loops = 0;
                        while (Math.Abs(t_n * M_z_abs - N_y_abs * t_z) >= 0)
                        {
                            maxiterationsteps = maxiterationsteps + 1;
                            loops = loops + 1;
                            if (t_n * M_z_abs - N_y_abs * t_z > 0)
                            {
                                flange_displacement_z_rotated = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            else if (t_n * M_z_abs - N_y_abs * t_z < 0)
                            {
                                x_pna_q_p = PNAResult.P_hesse;
                                PNAResult.P_hesse = 0.5 * (flange_displacement_z_rotated + x_pna_q_p);
                            }
                            RHSResult = RHS_Process(PNAResult.Alpha, PNAResult.P_hesse);
                            Console.WriteLine(PNAResult.P_hesse);
                            t_z = RHSResult.Wpl_z_alpha * Fy;
                            t_n = RHSResult.A_Normal * Fy;

                            if (loops > 20)
                            {
                                break;
                            }
                        }
                        break;
                }
                // Refreshes all three capacities at the final axis before the counter and the two
                // stop tests.
                RHSResult = RHS_Process(PNAResult.Alpha, PNAResult.P_hesse);
                t_y = RHSResult.Wpl_y_alpha * Fy;
                t_z = RHSResult.Wpl_z_alpha * Fy;
                t_n = RHSResult.A_Normal * Fy;
                iterationsteps = iterationsteps + 1;

                // Allows eleven outer passes at most. The break leaves the last Alpha and P_hesse
                // in PNAResult, and Result holds the no-axis-found text.
                if (iterationsteps > 10)
                {
                    Result = "Beim Berechnen der 3-D Interaktionsbeziehung wird für einen Iterationsschritt kein PNA gefunden!Ergebnisse der Interaktionsbeziehung werden nur bis zu diesem Wert ausgegeben";
                    break;
                }
                else if (Math.Abs(t_n * M_y_abs - N_y_abs * t_y) <= 0.1 && Math.Abs(t_z * M_y_abs - t_y * M_z_abs) <= 0.1 && Math.Abs(t_n * M_z_abs - N_y_abs * t_z) <= 0.1)
                {
                    // Uses the same convergence test as the IH method, so a run that meets the
                    // tolerance in the loop returns with this text set.
                    Result = "Ergebnis der 3-D Interaktionsbeziehung ungenau, da der PNA im selben Spannungsbereich liegt mehrere Male pro Iterationsschritt auftritt";
                    break;
                }
            }
            RHSResult = RHS_Process(PNAResult.Alpha, PNAResult.P_hesse);
            PNAResult.my_Res = M_Y / (RHSResult.Wpl_y_alpha * Fy);
            PNAResult.mz_Res = M_Z / (RHSResult.Wpl_z_alpha * Fy);
            // For example, N_y = 500000 with A_Normal = 0.004 gives n_Res = 500000 /
            // (0.004·235E+6) = 500000 / 940000 ≈ 0.532.
            PNAResult.n_Res = N_y / (RHSResult.A_Normal * Fy);
            return PNAResult;
        }


        /// <summary>
        /// Verarbeitung des Geometrieobjects des IPE-Querschnitts in Datenmatrizen
        /// </summary>
        public PNAProcessingResult IH_Process(double alpha_m, double p_hesse)
        {
            // Evaluates one axis for the IH geometry. Each corner's signed distance is
            // z·cos(π/2+α) + y·sin(π/2+α) − p, which equals y·cos α − z·sin α − p, and only parts
            // with positive distance are summed. Whole elements use their node as centroid, while
            // cut elements go through Gravity. Every call prints its inputs to the console.
            Console.WriteLine("Querschnittsverarbeitung: aktuell vollplastische Nullinie = {0}, p_Hesse = {1}", alpha_m, p_hesse);
            PNAProcessingResult CSDataMatrix = new PNAProcessingResult();

            //Belegung Rechenfelder auf 0
            double w_pl_y_flange = 0.0;
            // Flange and web sums are kept apart because each is made absolute on its own in the
            // final combination.
            double w_pl_z_flange = 0.0;
            double w_pl_y_web = 0.0;
            double w_pl_z_web = 0.0;
            double w_pl_y_element = 0.0;
            double w_pl_z_element = 0.0;
            double A_flange = 0.0;
            double A_web = 0.0;
            // This is the whole-section area, the base from which the positive-side areas are
            // subtracted at the end.
            double csArea = _IHGeometry.GetCSArea();

            //Iteration über den Obergurt
            int flange_nodes = 1;
            // Rows of FlVec are read from 1 to RowCount. Each row is one flange element's node,
            // with column 1 taken as z, column 2 as y, and the real part of each entry used.
            while (flange_nodes <= _IHGeometry.FlVec.RowCount)
            {
                double node_z = _IHGeometry.FlVec[flange_nodes, 1].Re;
                double node_y = _IHGeometry.FlVec[flange_nodes, 2].Re;
                // The element is a dX_flange by dY_flange rectangle centred on its node. (tlz,
                // tly) is the corner with smaller z and y; flange_displacement_z/_y is (z−, y+),
                // _z_t/_y_t is (z+, y+), and _z_r/_y_r is (z+, y−).
                double tlz_displacement = node_z - 0.5 * _IHGeometry.dX_flange;
                double tly_displacement = node_y - 0.5 * _IHGeometry.dY_flange;
                // Eckpunkt FL-Profil [y/z].
                double flange_displacement_z = node_z - 0.5 * _IHGeometry.dX_flange;
                double flange_displacement_y = node_y + 0.5 * _IHGeometry.dY_flange;
                double flange_displacement_z_t = node_z + 0.5 * _IHGeometry.dX_flange;
                double flange_displacement_y_t = node_y + 0.5 * _IHGeometry.dY_flange;
                double flange_displacement_z_r = node_z + 0.5 * _IHGeometry.dX_flange;
                double flange_displacement_y_r = node_y - 0.5 * _IHGeometry.dY_flange;

                // Drehung des Koordinatensystems für Element_1 [(Alpha_M in rad)].
                double flange_displacement_z_rotated = tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m) + tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                // Together with the preceding statement, these give signed distances for the
                // corners (z−, y−), (z−, y+), (z+, y+) and (z+, y−), in that order. For α = 0, p =
                // 0.05 and an element from y 0.04 to 0.06, the distances are −0.01, 0.01, 0.01 and
                // −0.01.
                double flange_displacement_z_t_rotated = flange_displacement_z * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_r_rotated = flange_displacement_z_t * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_t * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_r_rotated = flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_r * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;

                // All four corners are on the positive side, zero included, so the whole element
                // counts. Because the rectangle is centred on its node, its first moments are the
                // node coordinates times dA_flange. For node y 0.05, α = 0, p = 0.02 and dY 0.02,
                // the distances are 0.02 and 0.04, so the full element is taken.
                if (flange_displacement_z_rotated >= 0 && flange_displacement_z_t_rotated >= 0 && flange_displacement_z_r_rotated >= 0 && flange_displacement_z_t_r_rotated >= 0)
                {
                    w_pl_y_element = node_y * _IHGeometry.dA_flange;
                    w_pl_z_element = node_z * _IHGeometry.dA_flange;
                    A_flange = A_flange + _IHGeometry.dA_flange;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_1
                {
                    // Schnittpunkte Gerade mit Profil.
                    double y_cut_left = 0.0;
                    double y_cut_right = 0.0;
                    // Element_1 has both y− corners non-positive and both y+ corners positive, so
                    // the line crosses both z edges. Solving y·cos α − z·sin α = p at z− and z+
                    // gives the two cut heights. The division by sin(π/2+α), which is cos α, runs
                    // only for α below π/2.
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    // Elementdatenmatrix Element 1.
                    double[,] matrixData_1 = new double[5, 2]
                    {
                    { tlz_displacement, y_cut_left },
                    { flange_displacement_z_r, y_cut_right },
                    { flange_displacement_z_t, flange_displacement_y_t },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    // The rows close the kept part as a polygon, with the first row repeated last:
                    // the two cut points, then the (z+, y+) and (z−, y+) corners. With α = 0 and p
                    // = 0.05 on an element from y 0.04 to 0.06, both cuts are 0.05 and the polygon
                    // is the upper half.
                    Matrix mD_1 = new Matrix(matrixData_1);

                    // Gravity is built from the closed polygon. The code adds A_S to the area sum
                    // and multiplies it with Y_S and X_S for the first moments, pairing X with
                    // column 1 (z) and Y with column 2 (y).
                    Gravity mW_1 = new Gravity(mD_1);
                    w_pl_y_element = mW_1.Y_S * mW_1.A_S;
                    w_pl_z_element = mW_1.X_S * mW_1.A_S;
                    A_flange = A_flange + mW_1.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_2
                {
                    // Winkel mit y-Achse [0.5*pi + (Alpha_M)].
                    // Schnittpunkte Gerade mit Profil.
                    double z_cut_lower = 0.0;
                    double y_cut_right = 0.0;
                    // Element_2 has only the (z+, y−) corner negative, so the line cuts the y−
                    // edge at z_cut_lower and the z+ edge at y_cut_right. z_cut_lower solves the
                    // line at y = y−, dividing by cos(π/2+α), which is −sin α, so it runs for α >
                    // 0. At exactly α = 0 the cut is placed at z−.
                    if (alpha_m > 0)
                    {
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                    }
                    // The exact α == π/2 branch uses y+ for the right cut. It matches only when
                    // Alpha is exactly 0.5·Math.PI.
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_right = flange_displacement_y;
                    }
                    // Elementdatenmatrix Element 2.
                    double[,] matrixData_2 = new double[6, 2]
                    {
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { flange_displacement_z_r, y_cut_right },
                    { flange_displacement_z_t, flange_displacement_y_t },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                    };
                    // Six rows close a pentagon: (z−, y−), the cut on the y− edge, the cut on the
                    // z+ edge, (z+, y+), (z−, y+), and the first row again.
                    Matrix mD_2 = new Matrix(matrixData_2);

                    Gravity mW_2 = new Gravity(mD_2);
                    w_pl_y_element = mW_2.Y_S * mW_2.A_S;
                    w_pl_z_element = mW_2.X_S * mW_2.A_S;
                    A_flange = A_flange + mW_2.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0)//Element_3
                {
                    double y_cut_left = 0.0;
                    double z_cut_upper = 0.0;
                    // Element_3 has only the (z−, y+) corner positive, so the kept part is the
                    // triangle between the cut on the z− edge, the cut on the y+ edge and that
                    // corner. At exactly α = π/2 or α = 0, the cuts are placed at y− and z−
                    // instead of being divided out.
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_left = tly_displacement;
                    }
                    if (alpha_m > 0)
                    {
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_upper = flange_displacement_z;
                    }
                    // Elementdatenmatrix Element 3.
                    double[,] matrixData_3 = new double[4, 2]
                    {
                    { tlz_displacement, y_cut_left },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    // Four rows form the triangle's three vertices followed by the first vertex
                    // again.
                    Matrix mD_3 = new Matrix(matrixData_3);
                    Gravity mW_3 = new Gravity(mD_3);

                    w_pl_y_element = mW_3.Y_S * mW_3.A_S;
                    w_pl_z_element = mW_3.X_S * mW_3.A_S;
                    A_flange = A_flange + mW_3.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0)//Element_4
                {
                    double z_cut_lower = 0.0;
                    double z_cut_upper = 0.0;
                    // Element_4 has both z− corners positive and both z+ corners not, so the line
                    // crosses the y− and y+ edges and the z− side is kept. At exactly α = π/2 with
                    // p = 0 on an element from z −0.01 to 0.01, the distances are about 0.01,
                    // 0.01, −0.01 and −0.01, and both cuts land near z = 0.
                    if (alpha_m > 0)
                    {
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                        z_cut_upper = flange_displacement_z_r;
                    }
                    // Elementdatenmatrix Element 4.
                    double[,] matrixData_4 = new double[5, 2]
                    {
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                    };
                    // Five rows close the quadrilateral (z−, y−), lower cut, upper cut and (z−,
                    // y+).
                    Matrix mD_4 = new Matrix(matrixData_4);
                    Gravity mW_4 = new Gravity(mD_4);
                    w_pl_y_element = mW_4.Y_S * mW_4.A_S;
                    w_pl_z_element = mW_4.X_S * mW_4.A_S;
                    A_flange = A_flange + mW_4.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated <= 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated <= 0)//Element_5
                {
                    // Element_5 has no positive corner, so the element adds neither moments nor
                    // area.
                    w_pl_y_element = 0;
                    w_pl_z_element = 0;
                }

                // Statisches Moment Elementfläche um Y-Achse [w_pL_z].
                // Statisches Moment Elementfläche um Z-Achse [w_pL_y].
                w_pl_y_flange += w_pl_y_element;
                // These running flange sums hold positive-side first moments only and are doubled
                // in the final combination.
                w_pl_z_flange += w_pl_z_element;
                flange_nodes = flange_nodes + 1;
            }

            // Iteration über den Steg.
            int web_node = 1;
            // The web loop uses the same corner layout, distance formula and five cases as the
            // flange loop, with StVec, dX_web, dY_web and dA_web, and collects areas in A_web.
            while (web_node <= _IHGeometry.StVec.RowCount)
            {
                double node_z = _IHGeometry.StVec[web_node, 1].Re;
                double node_y = _IHGeometry.StVec[web_node, 2].Re;
                double tlz_displacement = node_z - 0.5 * _IHGeometry.dX_web;
                double tly_displacement = node_y - 0.5 * _IHGeometry.dY_web;
                // Eckpunkt Steg-Profil [y/z].
                double flange_displacement_z = node_z - 0.5 * _IHGeometry.dX_web;
                double flange_displacement_y = node_y + 0.5 * _IHGeometry.dY_web;
                double flange_displacement_z_t = node_z + 0.5 * _IHGeometry.dX_web;
                double flange_displacement_y_t = node_y + 0.5 * _IHGeometry.dY_web;
                double flange_displacement_z_r = node_z + 0.5 * _IHGeometry.dX_web;
                double flange_displacement_y_r = node_y - 0.5 * _IHGeometry.dY_web;

                // Drehung des Koordinatensystems für Element_web.
                double flange_displacement_z_rotated = tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m) + tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_rotated = flange_displacement_z * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_r_rotated = flange_displacement_z_t * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_t * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_r_rotated = flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_r * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;

                // Ermittlung alle möglichen Lagen für den Stegschnitt mit PNA.
                if (flange_displacement_z_rotated >= 0 && flange_displacement_z_t_rotated >= 0 && flange_displacement_z_r_rotated >= 0 && flange_displacement_z_t_r_rotated >= 0)
                {
                    // For a whole web element, node (0, 0.1) with dA_web 0.0001 gives 1·10⁻⁵ for
                    // the y moment and 0 for the z moment.
                    w_pl_y_element = node_y * _IHGeometry.dA_web;
                    w_pl_z_element = node_z * _IHGeometry.dA_web;
                    A_web = A_web + _IHGeometry.dA_web;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_1
                {
                    //Schnittpunkte Gerade mit Profil.
                    double y_cut_left = 0.0;
                    double y_cut_right = 0.0;
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        // At α = 0 both cuts reduce to p, because cos(π/2)·z ≈ 0 and sin(π/2) = 1.
                        // A web element crossed by y = p therefore keeps its part above p.
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    double[,] matrixData_14 = new double[5, 2]{
                    { tlz_displacement, y_cut_left },
                    { flange_displacement_z_r, y_cut_right },
                    { flange_displacement_z_t, flange_displacement_y_t },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    Matrix mD_14 = new Matrix(matrixData_14);
                    Gravity mW_14 = new Gravity(mD_14);
                    w_pl_y_element = mW_14.Y_S * mW_14.A_S;
                    w_pl_z_element = mW_14.X_S * mW_14.A_S;
                    A_web += mW_14.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_2
                {
                    double z_cut_lower = 0.0;
                    double y_cut_right = 0.0;
                    if (alpha_m > 0)
                    {
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                    }
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_right = flange_displacement_y;
                    }
                    // Six rows form the pentagon that remains after the (z+, y−) corner is cut
                    // away.
                    double[,] matrixData_34 = new double[6, 2]{
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { flange_displacement_z_r, y_cut_right },
                    { flange_displacement_z_t, flange_displacement_y_t },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                    };
                    Matrix mD_34 = new Matrix(matrixData_34);
                    Gravity mW_34 = new Gravity(mD_34);
                    w_pl_y_element = mW_34.Y_S * mW_34.A_S;
                    w_pl_z_element = mW_34.X_S * mW_34.A_S;
                    A_web += mW_34.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0)//Element_3
                {
                    double y_cut_left = 0.0;
                    double z_cut_upper = 0.0;
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_left = tly_displacement;
                    }
                    if (alpha_m > 0)
                    {
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_upper = flange_displacement_z;
                    }
                    double[,] matrixData_44 = new double[4, 2] {
                    { tlz_displacement, y_cut_left },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    Matrix mD_4_4 = new Matrix(matrixData_44);
                    Gravity mW_44 = new Gravity(mD_4_4);
                    w_pl_y_element = mW_44.Y_S * mW_44.A_S;
                    w_pl_z_element = mW_44.X_S * mW_44.A_S;
                    A_web += mW_44.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0)//Element_4
                {
                    double z_cut_lower = 0.0;
                    double z_cut_upper = 0.0;
                    if (alpha_m > 0)
                    {
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                        z_cut_upper = flange_displacement_z_r;
                    }
                    double[,] matrixData_6 = new double[5, 2] {
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                    };
                    Matrix mD_6 = new Matrix(matrixData_6);
                    Gravity mW_6 = new Gravity(mD_6);
                    w_pl_y_element = mW_6.Y_S * mW_6.A_S;
                    w_pl_z_element = mW_6.X_S * mW_6.A_S;
                    A_web += mW_6.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated <= 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated <= 0)//Element_5
                {
                    w_pl_y_element = 0;
                    w_pl_z_element = 0;
                }

                // Summierung der Einzelwerte in Gesamtwert des Querschnitts.
                w_pl_y_web = w_pl_y_web + w_pl_y_element;
                w_pl_z_web = w_pl_z_web + w_pl_z_element;
                web_node = web_node + 1;
            }

            // The net axial area is csArea less twice the positive-side area. If the node grids
            // cover all of csArea, this equals the negative-side area minus the positive-side
            // area. For example, csArea 0.01 with 0.002 web and 0.001 flange on the positive side
            // gives 0.01 − 0.004 − 0.002 = 0.004.
            CSDataMatrix.A_Normal = csArea - 2 * A_web - 2 * A_flange;
            // The moduli are twice the absolute positive-side first moments, with web and flange
            // made absolute before adding. With centroidal coordinates the two sides' first
            // moments cancel, so their difference is twice either one. For example, web 2·10⁻⁴ and
            // flange −3·10⁻⁴ give 2·(2 + 3)·10⁻⁴ = 1·10⁻³.
            CSDataMatrix.Wpl_y_alpha = 2 * Math.Abs(w_pl_y_web) + 2 * Math.Abs(w_pl_y_flange);
            CSDataMatrix.Wpl_z_alpha = 2 * Math.Abs(w_pl_z_web) + 2 * Math.Abs(w_pl_z_flange);

            return CSDataMatrix;
        }

        public PNAProcessingResult RHS_Process(double alpha_m, double p_hesse)
        {
            // Performs the same evaluation as IH_Process but reads _RHSGeometry. The formulas,
            // five corner cases and final combination are identical, so keeping the two searches
            // alike requires editing both methods.
            Console.WriteLine("Querschnittsverarbeitung: aktuell vollplastische Nullinie = {0}, p_Hesse = {1}", alpha_m, p_hesse);
            PNAProcessingResult CSDataMatrixRHS = new PNAProcessingResult();

            //Belegung Rechenfelder auf 0
            double w_pl_y_flange = 0.0;
            double w_pl_z_flange = 0.0;
            double w_pl_y_web = 0.0;
            double w_pl_z_web = 0.0;
            double w_pl_y_element = 0.0;
            double w_pl_z_element = 0.0;
            double A_flange = 0.0;
            double A_web = 0.0;
            // This is the whole-section RHS area, the base for A_Normal at the end.
            double csArea = _RHSGeometry.GetCSArea();

            //Iteration über den Obergurt
            int flange_nodes = 1;
            // Reads FlVec rows 1 to RowCount of the RHS geometry, one element node per row.
            while (flange_nodes <= _RHSGeometry.FlVec.RowCount)
            {
                double node_z = _RHSGeometry.FlVec[flange_nodes, 1].Re;
                double node_y = _RHSGeometry.FlVec[flange_nodes, 2].Re;
                // For node z 0.05, y 0.1 with dX_flange 0.01 and dY_flange 0.02, the corners are
                // (0.045, 0.09), (0.045, 0.11), (0.055, 0.11) and (0.055, 0.09), in the order of
                // the four distances below.
                double tlz_displacement = node_z - 0.5 * _RHSGeometry.dX_flange;
                double tly_displacement = node_y - 0.5 * _RHSGeometry.dY_flange;
                // Eckpunkt Profil [y/z].
                double flange_displacement_z = node_z - 0.5 * _RHSGeometry.dX_flange;
                double flange_displacement_y = node_y + 0.5 * _RHSGeometry.dY_flange;
                double flange_displacement_z_t = node_z + 0.5 * _RHSGeometry.dX_flange;
                double flange_displacement_y_t = node_y + 0.5 * _RHSGeometry.dY_flange;
                double flange_displacement_z_r = node_z + 0.5 * _RHSGeometry.dX_flange;
                double flange_displacement_y_r = node_y - 0.5 * _RHSGeometry.dY_flange;

                // Drehung des Koordinatensystems für Element_1 [(alpha_M in rad)].
                double flange_displacement_z_rotated = tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m) + tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_rotated = flange_displacement_z * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_r_rotated = flange_displacement_z_t * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_t * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_r_rotated = flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_r * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;

                // At α = π/2 and p = 0 the distance is about −z, so this case holds for elements
                // lying wholly at z ≤ 0.
                if (flange_displacement_z_rotated >= 0 && flange_displacement_z_t_rotated >= 0 && flange_displacement_z_r_rotated >= 0 && flange_displacement_z_t_r_rotated >= 0)
                {
                    w_pl_y_element = node_y * _RHSGeometry.dA_flange;
                    w_pl_z_element = node_z * _RHSGeometry.dA_flange;
                    A_flange = A_flange + _RHSGeometry.dA_flange;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_1
                {
                    // Schnittpunkte Gerade mit Profil.
                    double y_cut_left = 0.0;
                    double y_cut_right = 0.0;
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        // For α = π/4, p = 0 and a z edge at 0.1, the cut is (0 − 0.1·cos(3π/4)) /
                        // sin(3π/4) = 0.1, the point where y = z on the line y·cos α = z·sin α.
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    // Elementdatenmatrix Element 1.
                    double[,] matrixData_1 = new double[5, 2] {
                        { tlz_displacement, y_cut_left },
                        { flange_displacement_z_r, y_cut_right },
                        { flange_displacement_z_t, flange_displacement_y_t },
                        { flange_displacement_z, flange_displacement_y },
                        { tlz_displacement, y_cut_left }};
                    Matrix mD_1 = new Matrix(matrixData_1);

                    // The cut part's A_S joins A_flange, so A_flange counts only area on the
                    // positive side.
                    Gravity mW_1 = new Gravity(mD_1);
                    w_pl_y_element = mW_1.Y_S * mW_1.A_S;
                    w_pl_z_element = mW_1.X_S * mW_1.A_S;
                    A_flange = A_flange + mW_1.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_2
                {
                    // Winkel mit y-Achse [0.5*pi + (alpha_M)].
                    // Schnittpunkte Gerade mit Profil.
                    double z_cut_lower = 0.0;
                    double y_cut_right = 0.0;
                    if (alpha_m > 0)
                    {
                        // For α = π/4, p = 0 and y− = 0.1, the cut is (0 − 0.1·sin(3π/4)) /
                        // cos(3π/4) = 0.1.
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                    }
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_right = flange_displacement_y;
                    }
                    // Elementdatenmatrix Element 2.
                    double[,] matrixData_2 = new double[6, 2]
                {
                { tlz_displacement, tly_displacement },
                { z_cut_lower, tly_displacement },
                { flange_displacement_z_r, y_cut_right },
                { flange_displacement_z_t, flange_displacement_y_t },
                { flange_displacement_z, flange_displacement_y },
                { tlz_displacement, tly_displacement }
                };
                    // Six rows form the closed pentagon of the kept part, with the (z+, y−) corner
                    // removed.
                    Matrix mD_2 = new Matrix(matrixData_2);
                    Gravity mW_2 = new Gravity(mD_2);
                    w_pl_y_element = mW_2.Y_S * mW_2.A_S;
                    w_pl_z_element = mW_2.X_S * mW_2.A_S;
                    A_flange = A_flange + mW_2.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0)//Element_3
                {
                    double y_cut_left = 0.0;
                    double z_cut_upper = 0.0;
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_left = tly_displacement;
                    }
                    if (alpha_m > 0)
                    {
                        // z_cut_upper solves the line at y = y+; with α = π/4 and p = 0 it equals
                        // y+.
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_upper = flange_displacement_z;
                    }
                    // Elementdatenmatrix Element 3.
                    double[,] matrixData_3 = new double[4, 2] {
                    { tlz_displacement, y_cut_left },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    Matrix mD_3 = new Matrix(matrixData_3);
                    Gravity mW_3 = new Gravity(mD_3);
                    w_pl_y_element = mW_3.Y_S * mW_3.A_S;
                    w_pl_z_element = mW_3.X_S * mW_3.A_S;
                    A_flange = A_flange + mW_3.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0) //(Element_4)
                {
                    double z_cut_lower = 0.0;
                    double z_cut_upper = 0.0;
                    if (alpha_m > 0)
                    {
                        // Both cuts lie on the edges of constant y. At α = π/4 and p = 0 they
                        // equal y− and y+, because the line is z = y.
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                        z_cut_upper = flange_displacement_z_r;
                    }
                    // Elementdatenmatrix Element 4.
                    double[,] matrixData_1_4 = new double[5, 2] {
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                        };
                    Matrix mD_4 = new Matrix(matrixData_1_4);
                    Gravity mW_4 = new Gravity(mD_4);
                    w_pl_y_element = mW_4.Y_S * mW_4.A_S;
                    w_pl_z_element = mW_4.X_S * mW_4.A_S;
                    A_flange = A_flange + mW_4.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated <= 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated <= 0)// (Element_5)
                {
                    // With no positive corner, the moments are set to 0 and A_flange is unchanged.
                    w_pl_y_element = 0;
                    w_pl_z_element = 0;
                }

                //Statisches Moment Elementfläche um Y-Achse [w_pL_z].
                //Statisches Moment Elementfläche um Z-Achse [w_pL_y].
                w_pl_y_flange = w_pl_y_flange + w_pl_y_element;
                // These flange totals are later doubled together with the web totals.
                w_pl_z_flange = w_pl_z_flange + w_pl_z_element;
                flange_nodes++;
            }

            // Iteration über den Steg.
            int web_node = 1;
            // The web loop over StVec uses the same cases with the web element sizes.
            while (web_node <= _RHSGeometry.StVec.RowCount)
            {
                double node_z = _RHSGeometry.StVec[web_node, 1].Re;
                double node_y = _RHSGeometry.StVec[web_node, 2].Re;
                double tlz_displacement = node_z - 0.5 * _RHSGeometry.dX_web;
                double tly_displacement = node_y - 0.5 * _RHSGeometry.dY_web;
                // Eckpunkt Steg-Profil [y/z].
                double flange_displacement_z = node_z - 0.5 * _RHSGeometry.dX_web;
                double flange_displacement_y = node_y + 0.5 * _RHSGeometry.dY_web;
                double flange_displacement_z_t = node_z + 0.5 * _RHSGeometry.dX_web;
                double flange_displacement_y_t = node_y + 0.5 * _RHSGeometry.dY_web;
                double flange_displacement_z_r = node_z + 0.5 * _RHSGeometry.dX_web;
                double flange_displacement_y_r = node_y - 0.5 * _RHSGeometry.dY_web;

                // Drehung des Koordinatensystems für Element_web [alpha_m].
                double flange_displacement_z_rotated = tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m) + tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_rotated = flange_displacement_z * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_r_rotated = flange_displacement_z_t * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_t * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;
                double flange_displacement_z_t_r_rotated = flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m) + flange_displacement_y_r * Math.Sin(0.5 * Math.PI + alpha_m) - p_hesse;

                // Ermittlung alle möglichen Lagen für den Stegschnitt mit PNA.
                if (flange_displacement_z_rotated >= 0 && flange_displacement_z_t_rotated >= 0 && flange_displacement_z_r_rotated >= 0 && flange_displacement_z_t_r_rotated >= 0)
                {
                    // A whole web element takes its moments from its node, and A_web grows by
                    // dA_web.
                    w_pl_y_element = node_y * _RHSGeometry.dA_web;
                    w_pl_z_element = node_z * _RHSGeometry.dA_web;
                    A_web = A_web + _RHSGeometry.dA_web;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_1
                {
                    //Schnittpunkte Gerade mit Profil.
                    double y_cut_left = 0.0;
                    double y_cut_right = 0.0;
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    double[,] matrixData_2_4 = new double[5, 2]{
                    { tlz_displacement, y_cut_left },
                    { flange_displacement_z_r, y_cut_right },
                    { flange_displacement_z_t, flange_displacement_y_t },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    // Five rows form the closed polygon of the two cut points on the z edges and
                    // the two y+ corners.
                    Matrix mD_2_4 = new Matrix(matrixData_2_4);
                    Gravity mW_2_4 = new Gravity(mD_2_4);
                    w_pl_y_element = mW_2_4.Y_S * mW_2_4.A_S;
                    w_pl_z_element = mW_2_4.X_S * mW_2_4.A_S;
                    A_web = A_web + mW_2_4.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated > 0 && flange_displacement_z_t_r_rotated < 0)//Element_2
                {
                    double z_cut_lower = 0.0;
                    double y_cut_right = 0.0;
                    if (alpha_m > 0)
                    {
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                    }
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_right = (p_hesse - flange_displacement_z_r * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_right = flange_displacement_y;
                    }
                    double[,] matrixData_3_4 = new double[6, 2]{
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { flange_displacement_z_r, y_cut_right },
                    { flange_displacement_z_t, flange_displacement_y_t },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                    };
                    // Six rows form the pentagon that remains after the (z+, y−) corner is cut
                    // away.
                    Matrix mD_3_4 = new Matrix(matrixData_3_4);
                    Gravity mW_3_4 = new Gravity(mD_3_4);
                    w_pl_y_element = mW_3_4.Y_S * mW_3_4.A_S;
                    w_pl_z_element = mW_3_4.X_S * mW_3_4.A_S;
                    A_web = A_web + mW_3_4.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0)//Element_3
                {
                    double y_cut_left = 0.0;
                    double z_cut_upper = 0.0;
                    if (alpha_m < 0.5 * Math.PI)
                    {
                        y_cut_left = (p_hesse - tlz_displacement * Math.Cos(0.5 * Math.PI + alpha_m)) / Math.Sin(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0.5 * Math.PI)
                    {
                        y_cut_left = tly_displacement;
                    }
                    if (alpha_m > 0)
                    {
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_upper = flange_displacement_z;
                    }
                    double[,] matrixData_4_4 = new double[4, 2]{
                    { tlz_displacement, y_cut_left },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, y_cut_left }
                    };
                    // Four rows form the triangle at the (z−, y+) corner.
                    Matrix mD_4_4 = new Matrix(matrixData_4_4);
                    Gravity mW_4_4 = new Gravity(mD_4_4);
                    w_pl_y_element = mW_4_4.Y_S * mW_4_4.A_S;
                    w_pl_z_element = mW_4_4.X_S * mW_4_4.A_S;
                    A_web = A_web + mW_4_4.A_S;
                }
                else if (flange_displacement_z_rotated > 0 && flange_displacement_z_t_rotated > 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated < 0) //Element_4
                {
                    double z_cut_lower = 0.0;
                    double z_cut_upper = 0.0;
                    if (alpha_m > 0)
                    {
                        z_cut_lower = (p_hesse - tly_displacement * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                        z_cut_upper = (p_hesse - flange_displacement_y * Math.Sin(0.5 * Math.PI + alpha_m)) / Math.Cos(0.5 * Math.PI + alpha_m);
                    }
                    else if (alpha_m == 0)
                    {
                        z_cut_lower = tlz_displacement;
                        z_cut_upper = flange_displacement_z_r;
                    }
                    double[,] matrixData_6 = new double[5, 2] {
                    { tlz_displacement, tly_displacement },
                    { z_cut_lower, tly_displacement },
                    { z_cut_upper, flange_displacement_y },
                    { flange_displacement_z, flange_displacement_y },
                    { tlz_displacement, tly_displacement }
                    };
                    // Five rows form the quadrilateral of the z− side between the two cuts.
                    Matrix mD_6 = new Matrix(matrixData_6);
                    Gravity mW_6 = new Gravity(mD_6);
                    w_pl_y_element = mW_6.Y_S * mW_6.A_S;
                    w_pl_z_element = mW_6.X_S * mW_6.A_S;
                    A_web = A_web + mW_6.A_S;
                }
                else if (flange_displacement_z_rotated <= 0 && flange_displacement_z_t_rotated <= 0 && flange_displacement_z_r_rotated <= 0 && flange_displacement_z_t_r_rotated <= 0) // Element_5
                {
                    // An element entirely on the non-positive side adds nothing.
                    w_pl_y_element = 0;
                    w_pl_z_element = 0;
                }

                //Summierung der Einzelwerte in Gesamtwert des Querschnitts
                w_pl_y_web = w_pl_y_web + w_pl_y_element;
                w_pl_z_web = w_pl_z_web + w_pl_z_element;
                web_node = web_node + 1;
            }

            // For example, csArea 0.006 with positive-side areas 0.001 web and 0.0015 flange gives
            // 0.006 − 0.002 − 0.003 = 0.001.
            CSDataMatrixRHS.A_Normal = csArea - 2 * A_web - 2 * A_flange;
            // For example, web −1.5·10⁻⁴ and flange 2.5·10⁻⁴ give 2·1.5·10⁻⁴ + 2·2.5·10⁻⁴ =
            // 8·10⁻⁴.
            CSDataMatrixRHS.Wpl_y_alpha = 2 * Math.Abs(w_pl_y_web) + 2 * Math.Abs(w_pl_y_flange);
            CSDataMatrixRHS.Wpl_z_alpha = 2 * Math.Abs(w_pl_z_web) + 2 * Math.Abs(w_pl_z_flange);

            return CSDataMatrixRHS;
        }
    }
}
