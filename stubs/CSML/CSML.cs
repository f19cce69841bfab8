// Stand-in for the CSML matrix library, which no package registry serves. It holds only the
// members that the PNA_Iteration code calls: a matrix of complex numbers with 1-based indices,
// of which only the real parts are held.
namespace CSML
{
    public class Complex
    {
        public double Re;

        public Complex(double real)
        {
            Re = real;
        }

        public static Complex operator -(Complex z)
        {
            return new Complex(-z.Re);
        }
    }

    public class Matrix
    {
        private readonly Complex[,] values;

        /// <summary>Copies the values of a 0-based array into a new matrix.</summary>
        public Matrix(double[,] values)
        {
            this.values = new Complex[values.GetLength(0), values.GetLength(1)];
            for (int i = 0; i < values.GetLength(0); i++)
                for (int j = 0; j < values.GetLength(1); j++)
                    this.values[i, j] = new Complex(values[i, j]);
        }

        public static Matrix Zeros(int m, int n)
        {
            return new Matrix(new double[m, n]);
        }

        public int RowCount
        {
            get { return values.GetLength(0); }
        }

        /// <summary>Element in row i and column j, both counted from 1.</summary>
        public Complex this[int i, int j]
        {
            get { return values[i - 1, j - 1]; }
            set { values[i - 1, j - 1] = value; }
        }
    }
}
