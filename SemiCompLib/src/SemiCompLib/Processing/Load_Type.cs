namespace SemiCompLib.Processing
{
    /// <summary>Describe the load-type</summary>
    public enum Load_Type
    {
        /// <summary>distributed load</summary>
        distributed_load = 0,

        /// <summary>point load</summary>
        point_load = 1,

        /// <summary>moment on linear distance</summary>
        linear_moment = 2,

    }// end of Load_Type

}//end of namespace Processing
