/*
 * Holds five public double fields and no logic; all start at zero.
 */
namespace PNA_Iteration
{
	public class PlasticNeutralAxis
	{
        public double P_hesse;
        public double Alpha;
		public double n_Res;
		public double my_Res;
		public double mz_Res;
	}
}
