namespace SemiCompLib.DataClasses
{
    /// <summary>General type (shape) of cross section</summary>
    public enum ECrossSection_Type
    {
        /// <summary>
        /// Numeric values are fixed explicitly and may be stored or compared as integers.
        /// </summary>
        IH = 0,

        RHS = 1,

        CHS = 2,

    }//end of ECrossSection_Type
}//end of namespace SemiCompLib
