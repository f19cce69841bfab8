namespace SemiCompLib.DataClasses
{
    /// <summary>Define the type of rhs-forming-process</summary>
    public enum ECHS_finishing
    {
        /// <summary>The cross section is finished with a hot rolling process</summary>
        hotrolled = 0,

        /// <summary>The cross section is finished with a cold forming process</summary>
        coldformed = 1,
    }//end of ECHS_finishing

   
}//end of namespace SemiCompLib
