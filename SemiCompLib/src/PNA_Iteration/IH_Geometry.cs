using CSML;

namespace PNA_Iteration
{
	// class to define the (discretized) cross section of an symmetrical I profile
	//
	// definition of value order:
	// FlVec(i, 1) = Y, FlVec(i, 2) = Z
	// StVec(i, 1) = Y, StVec(i, 2) = Z
	//
	public class IH_Geometry
	{
		private double aHeight;
		private double aWidth;
		private double aTFlange;
		private double aTWeb;
		private double aXWeb, aYWeb;
		private double aXFlange, aYFlange;
		private double aAWeb;
		private double aAFlange;
        public Matrix FlVec;
        public Matrix StVec;

		public IH_Geometry(double aHeight, double aWidth, double aTFlange, double aTWeb)
		{
			this.aHeight = aHeight;
			this.aWidth = aWidth;
			this.aTFlange = aTFlange;
			this.aTWeb = aTWeb;
			double webHeight = this.aHeight - 2.0 * this.aTFlange;
			int flangeCellsX = 8;
			int flangeCellsY = 1;
			int webCellsY = 6;
			int webCellsX = 2;
			// There are 16 flange rows: 1 to 8 for the top flange and 9 to 16 for its mirror image
			// below.
			this.FlVec = Matrix.Zeros(2 * flangeCellsY * flangeCellsX, 2);
			this.StVec = Matrix.Zeros(webCellsY * webCellsX, 2);
			double flangeStepX = this.aWidth / (double)flangeCellsX;
			double flangeStepY = this.aTFlange / (double)flangeCellsY;
			double webStepY = webHeight / (double)webCellsY;
			double webStepX = this.aTWeb / (double)webCellsX;
			this.aXFlange = this.aWidth / (double)flangeCellsX;
			this.aYFlange = this.aTFlange / (double)flangeCellsY;
			this.aXWeb = this.aTWeb / (double)webCellsX;
			this.aYWeb = webHeight / (double)webCellsY;
            this.aAFlange = this.aXFlange*this.aYFlange;
            this.aAWeb = this.aXWeb*this.aYWeb;
            // Starts one block before row 1, so the increment below puts block i at row
            // (i-1)*flangeCellsY+1.
            int rowOffset = 1 - flangeCellsY;
            for (int i = 1; i <= flangeCellsX; i++)
            {
                rowOffset += flangeCellsY;
                for (int j = 1; j <= flangeCellsY; j++)
                {
                    // Cell centres step across the width; a width of 200 gives Y from -87.5 to
                    // 87.5 in steps of 25.
                    this.FlVec[rowOffset + j - 1, 1] = new Complex(-this.aWidth / 2.0 + ((double)i - 0.5) * flangeStepX);
                    this.FlVec[rowOffset + j - 1, 2] = new Complex(0.5 * this.aHeight - ((double)j - 0.5) * flangeStepY);
                    this.FlVec[flangeCellsX * flangeCellsY + (rowOffset + j) - 1, 1] = this.FlVec[rowOffset + j - 1, 1];
                    // The bottom flange copies the top cell's Y and negates its Z.
                    this.FlVec[flangeCellsX * flangeCellsY + (rowOffset + j) - 1, 2] = -this.FlVec[rowOffset + j - 1, 2];
                }
            }
            rowOffset = 1 - webCellsX;
            for (int i = 1; i <= webCellsY; i++)
            {
                rowOffset += webCellsX;
                for (int j = 1; j <= webCellsX; j++)
                {
                    // Y counts down from the web's right face and Z counts down from the top of
                    // the clear web; a web thickness of 10 gives Y values 2.5 and -2.5.
                    this.StVec[rowOffset + j - 1, 1] = new Complex(0.5 * this.aTWeb - ((double)j - 0.5) * webStepX);
                    this.StVec[rowOffset + j - 1, 2] = new Complex(webHeight / 2.0 - ((double)i - 0.5) * webStepY);
                }
            }
		}

		public double Height
		{
			get
			{
				return this.aHeight;
			}
		}

		public double Width
		{
			get
			{
				return this.aWidth;
			}
		}

		public double dX_web
		{
			get
			{
				return this.aXWeb;
			}
		}

		public double dY_web
		{
			get
			{
				return this.aYWeb;
			}
		}

		public double dX_flange
		{
			get
			{
				return this.aXFlange;
			}
		}

		public double dY_flange
		{
			get
			{
				return this.aYFlange;
			}
		}

		public double dA_web
		{
			get
			{
				return this.aAWeb;
			}
		}

		public double dA_flange
		{
			get
			{
				return this.aAFlange;
			}
		}

		public double GetCSArea()
		{
			// Equals the summed cell areas, 16 times dA_flange plus 12 times dA_web.
			return (aHeight- 2.0*aTFlange)*aTWeb + 2.0*aTFlange*aWidth;
		}
	}
}
