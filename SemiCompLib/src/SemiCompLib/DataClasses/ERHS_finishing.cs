namespace SemiCompLib.DataClasses
{
    /// <summary>Define the type of rhs-forming-process</summary>
    public enum ERHS_finishing
    {
        /// <summary>The cross section is finished with a hot rolling process</summary>
        hotrolled = 0,

        /// <summary>The cross section is finished with a cold forming process</summary>
        coldformed = 1,

        /// <summary>The cross section is finished with a welding process</summary>
        welded = 2,
    }//end of E_Section_finishing

   
}//end of namespace SemiCompLib
