using System.Globalization;
using System.IO;
using SemiCompLib.DataClasses;
using SemiCompLib.PreProcessing;

namespace SemiCompLib.Processing
{
	/// <summary>
	/// Reads the result of the external eigenvalue program (LTBeam) from the text file at
	/// SInput_Data.Path_of_LTBeam: line 1 holds the elastic critical moment Mcr for the member's
	/// moment diagram, line 2 Mcr,0 for uniform bending, both in kNm. Both methods return N*m.
	/// </summary>
	public static class Get_LTBeamMcr
	{
		public static double GetLTB_Mcrit(SInput_Data aInput, CCrossSection_Values aValues)
		{
			return ReadMoment(aInput.Path_of_LTBeam, 0);
		}

		public static double GetLTB_Mcrit_UniformBending(SInput_Data aInput, CCrossSection_Values aValues)
		{
			return ReadMoment(aInput.Path_of_LTBeam, 1);
		}

		private static double ReadMoment(string aPath, int aLine)
		{
			string[] lines = File.ReadAllLines(aPath);
			return double.Parse(lines[aLine].Trim(), CultureInfo.InvariantCulture) * 1000;
		}
	}
}
