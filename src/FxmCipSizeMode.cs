namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Specifies the Size mode for a connection, Constant or referenced from another parameter
    /// </summary>
    public enum FxmCipSizeMode : byte
    {
        /// <summary>
        /// Represents an unknown or unspecified mode for CIP Size.
        /// </summary>
        Unknown,

        /// <summary>
        /// Represents a constant mode for CIP Size.
        /// </summary>
        Constant,

        /// <summary>
        /// Size parameter is referenced by an FXM Instance Parameter
        /// </summary>
        ParameterReference,        
    }
}
