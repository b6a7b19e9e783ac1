namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents the mode for referencing a point and determining its format.
    /// </summary>    
    public enum FxmCipFormatMode : byte
    {
        /// <summary>
        /// Unknown or unspecified format mode
        /// </summary>
        Unknown,

        /// <summary>
        /// Format is referenced by an instance parameter
        /// </summary>
        ParameterReference,

        /// <summary>
        /// Format is referenced by an CIP Double Words Channel
        /// </summary>
        ChannelReference,

    }

    /// <summary>
    /// Represents the format specification for a point, indicating the mode and the identifier for the reference.
    /// </summary>
    /// <remarks>
    /// IdReference is a GUID when referencing an Instance Parameter, or a 0-based DW Data Point Index
    /// when referencing a CIP Double Words channel.
    /// </remarks>
    public class FxmCipFormat
    {

        /// <summary>
        /// Defines the mode of the format for the connection.
        /// </summary>
        /// <remarks>
        /// Gets or sets the format mode, which specifies how the format is applied to the connection.
        /// </remarks>
        public FxmCipFormatMode Mode { get; set; }

        /// <summary>
        /// Represents a reference identifier that can be used to specify or link various elements.
        /// </summary>
        /// <remarks>
        /// IdReference is a GUID when referencing an Instance Parameter, or a 0-based DW Data Point Index
        /// when referencing a CIP Double Words Channel
        /// </remarks>        
        public string IdReference { get; set; }
    }
}
