/*
 * Divides a rectangular hollow section into area fibres for a fibre-based section calculation. The
 * constructor stores the outer dimensions and wall thickness, then fills FlVec with the centroids
 * of the flange fibres and StVec with the centroids of the web fibres, both as 16x2 matrices of
 * real-valued Complex entries. Each flange has 8 fibres across the width, one through the
 * thickness. Each web has 8 fibres over the clear height between the flanges. The fibre sizes and
 * areas exposed by the properties match these matrices.
 */
using System;
using CSML;
namespace PNA_Iteration
{
	public class RHS_Geometry
	{

		#region variables
		private double height;
		private double width;
		private double thickness;
		private double dyWeb;
		private double dxWeb;
		private double dxFlange;
		private double dyFlange;
		private double daWeb;
		private double daFlange;
		#endregion

		#region Konstruktor

		public RHS_Geometry(double aHeight, double aWidth, double aT)
		{

			height = aHeight;
			width = aWidth;
			thickness = aT;

			// The webs span only the clear height between the flanges, so the corner areas belong
			// to the flange fibres.
			double bh_web = height - 2* thickness;
			int no_4fibre2 = 8;
			int fibre_per_grid2 = 1;

			int no_4fibre_flange = 8;
			int fibre_per_grid_flange = 1;



			// Rows 1 to 8 hold the upper flange or right web, and rows 9 to 16 hold the mirrored
			// counterpart.
			this.FlVec = Matrix.Zeros(2 * fibre_per_grid2 * no_4fibre2, 2);
			this.StVec = Matrix.Zeros(2 * no_4fibre_flange * fibre_per_grid_flange, 2);

			double dx2 = width / Convert.ToDouble(no_4fibre2);
			double dy2 = thickness / Convert.ToDouble(fibre_per_grid2);
			double dy = bh_web / Convert.ToDouble(no_4fibre_flange);
			dxFlange = width / Convert.ToDouble(no_4fibre2);

			dyFlange = thickness / Convert.ToDouble(fibre_per_grid2);
			dxWeb = thickness / Convert.ToDouble(fibre_per_grid_flange);
			dyWeb = bh_web / Convert.ToDouble(no_4fibre_flange);

			// 16 flange fibres times daFlange plus 16 web fibres times daWeb equals GetCSArea, so
			// the fibres cover the section once.
			daFlange = dxFlange * dyFlange;
			daWeb = dxWeb * dyWeb;


			int nn2 = 0;
			for (int x2 = 1; x2 <= no_4fibre2; x2 = x2 + 1)
			{
				for (int n2 = 1; n2 <= fibre_per_grid2; n2 = n2 + 1)
				{
					// With height 100, width 50 and t 5, the first fibre lies at x = -25 +
					// 0.5·6.25 = -21.875 and y = 50 - 2.5 = 47.5.
					FlVec[nn2+n2,1] = new Complex(width / (-2) + (-0.5 + Convert.ToDouble(x2 )) * dx2);
					FlVec[nn2+n2,2] = new Complex(0.5 * height - (-0.5 + Convert.ToDouble(n2)) * dy2);
					// The lower flange reuses x and negates y, eight rows further down.
					FlVec[fibre_per_grid2 * no_4fibre2 + nn2 + n2,1] = FlVec[nn2 + n2,1];
					FlVec[fibre_per_grid2 * no_4fibre2 + nn2 + n2,2] = -FlVec[nn2 + n2,2];

				}
				nn2 = nn2 + fibre_per_grid2;

			}

			nn2 = 0;

			for (int x2 = 1; x2 <= no_4fibre_flange; x2 = x2 + 1)
			{

				// Web fibres sit at the mid-thickness of each side wall, at x = ±(width/2 - t/2).
				StVec[nn2 + 1,1] = new Complex(0.5 * width - 0.5 * thickness);
				StVec[nn2 + 1,2] = new Complex(bh_web / 2 - (-0.5 + Convert.ToDouble(x2)) * dy);
				StVec[nn2 + 1 + no_4fibre_flange,1] = new Complex(-(0.5 * width - 0.5 * thickness));
				StVec[nn2 + 1 + no_4fibre_flange,2] = new Complex(bh_web / 2 - (-0.5 + Convert.ToDouble(x2)) * dy);
				nn2 = nn2 + 1;
			}

		}


		#endregion
		#region set&get

		public double Height { get { return height; } }       //Hoehe des Rechteckquerschnitts
		public double Width { get { return width; } }      //Breite des Rechteckquerschnitts
		public double dX_web { get { return dxWeb; } }         //dAint,i
		public double dY_web { get { return dyWeb; } }         //dAint,i
		public double dX_flange { get { return dxFlange; } }         //dAint,i
		public double dY_flange { get { return dyFlange; } }         //dAint,i
		public double dA_web { get { return daWeb; } }         //dAint,i
		public double dA_flange { get { return daFlange; } }         //dAint,i

		/// <summary>
		/// The flanges take the full width and the webs take the clear height, so the corners are
		/// counted once.
		/// </summary>
		public double GetCSArea()
		{
			return 2 * (height - 2 * thickness) * thickness + 2 * thickness * width;
		}



		#endregion
		#region mem_var
		/// <summary>
		/// Ortsvektoren der Gurtfasern, nx2-Matrix (Spalte 1: horizontale, Spalte 2: vertikale Koordinate).
		/// Zuerst der obere Gurt, anschliessend der an der horizontalen Achse gespiegelte untere Gurt.
		/// </summary>
		public Matrix FlVec;
		/// <summary>
		/// Ortsvektoren der Stegfasern, nx2-Matrix (Spalte 1: horizontale, Spalte 2: vertikale Koordinate).
		/// Zuerst der Steg im positiven, anschliessend der Steg im negativen horizontalen Bereich.
		/// </summary>
		public Matrix StVec;
		#endregion
	}
}
