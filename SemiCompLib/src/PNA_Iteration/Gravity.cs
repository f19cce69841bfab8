/*
 * Computes the area and centroid of a polygon whose matrix rows hold x in column 1 and y in column
 * 2, using only real parts. The constructor runs the calculation. Rows are paired one after
 * another without wrapping, so the last row must repeat the first to close the polygon.
 */
using CSML;
using System;

namespace PNA_Iteration
{
	// area and centre of gravity of a closed polygon
	public class Gravity
	{
		private Matrix mpPolygon;
		private double aS1;
		private double aS2;
		private double aS;

		public Gravity(Matrix Polygon)
		{
			this.mpPolygon = Polygon;
			this.CalculateCenterofGravity();
		}

		public void CalculateCenterofGravity()
		{
			this.aS = 0.0;
			this.aS1 = 0.0;
			this.aS2 = 0.0;
			int rowCount = this.mpPolygon.RowCount;
			// For the unit square listed 0,0 1,0 1,1 0,1 0,0, the cross terms sum to aS 2 and aS1
			// 3, giving area 1 and X_S 0.5.
			for (int i = 1; i <= rowCount - 1; i++)
			{
				this.aS += ((this.mpPolygon[i, 1].Re * this.mpPolygon[i + 1, 2].Re) - (this.mpPolygon[i + 1, 1].Re * this.mpPolygon[i, 2].Re));
				this.aS1 += ((this.mpPolygon[i, 1].Re + this.mpPolygon[i + 1, 1].Re) * ((this.mpPolygon[i, 1].Re * this.mpPolygon[i + 1, 2].Re) - (this.mpPolygon[i + 1, 1].Re * this.mpPolygon[i, 2].Re)));
				this.aS2 += ((this.mpPolygon[i, 2].Re + this.mpPolygon[i + 1, 2].Re) * ((this.mpPolygon[i, 1].Re * this.mpPolygon[i + 1, 2].Re) - (this.mpPolygon[i + 1, 1].Re * this.mpPolygon[i, 2].Re)));
			}
			if (this.aS == 0.0)
			{
				this.aS1 = 0.0;
				this.aS2 = 0.0;
				return;
			}
			if (this.aS != 0.0)
			{
				this.aS *= 0.5;
				this.aS1 /= this.aS*6.0;
				this.aS2 /= this.aS*6.0;
			}
			// The absolute value is taken only after dividing, so the centroid signs come out
			// right for either vertex order.
			this.aS = Math.Abs(this.aS);
		}

		public double X_S
		{
			get
			{
				return this.aS1;
			}
		}

		public double Y_S
		{
			get
			{
				return this.aS2;
			}
		}

		public double A_S
		{
			get
			{
				return this.aS;
			}
		}
	}
}
