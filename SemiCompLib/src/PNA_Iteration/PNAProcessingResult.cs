/*
 * Holds three result values, A_Normal, Wpl_y_alpha and Wpl_z_alpha, as public fields set by
 * callers.
 */
namespace PNA_Iteration
{
	public class PNAProcessingResult
	{
		public double A_Normal;
		public double Wpl_y_alpha;
		public double Wpl_z_alpha;

		public PNAProcessingResult()
		{
		}

		public override string ToString()
		{
			return string.Format("", A_Normal, Wpl_y_alpha, Wpl_z_alpha);
		}
	}
}
