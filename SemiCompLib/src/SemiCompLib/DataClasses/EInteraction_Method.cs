namespace SemiCompLib.DataClasses
{
    /// <summary>Active method for finding the interaction</summary>
    public enum EInteraction_Method
    {
        /// <summary>The annex A method (old)</summary>
        AnnexA_Method1,

        /// <summary>The annex B method</summary>
        AnnexB_Method2,
    }//end of EInteraction_Method









}//end of namespace SemiCompLib
