namespace SemiCompLib.DataClasses
{
    /// <summary>Define the type of soure-profile-forming-process</summary>
    public enum EIH_finishing
    {
        /// <summary>The cross section is finished with a hot rolling process</summary>
        rolled = 0,

        /// <summary>The cross section is finished with a welding process.</summary>
        /// <remarks>Not recomended att the current state of the script!</remarks>
        welded = 1,
    }//end of E_Section_finishing

   
}//end of namespace SemiCompLib
