namespace SemiCompLib.DataClasses
{
    /// <summary>Describe the method to find the cross-section resistance</summary>
    public enum ECrossSection_Res_Method
    {
        //Eurocode: Annex A - the actual Annex A of Eurocode 3
		Eurocode = 0,
        
        //Eurocode: Annex A - 1st draft of Eurocode for semi-compact profiles
		Semicomp = 1,

    }//end of ECrossSection_Res_Method   

   
}//end of namespace SemiCompLib
