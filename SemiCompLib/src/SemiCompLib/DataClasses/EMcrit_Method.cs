namespace SemiCompLib.DataClasses
{
    /// <summary>Active method for getting the M_crit value</summary>
    public enum EMcrit_Method
    {
        /// <summary>M_crit will be found with eigenvalu analysis as known as M_cr_2</summary>
        LTBeam,

        /// <summary>M_crit will entered manual</summary>
        Manual,
    }//end of EMcrit_Method





}//end of namespace SemiCompLib
