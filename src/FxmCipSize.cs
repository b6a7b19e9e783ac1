namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents the size configuration for an FXM CIP connection
    /// </summary>
    public class FxmCipSize
    {
        /// <summary>
        /// Defines the mode for determining the size of a field or data structure.  This can be set to
        /// constant, where the size is a direct constant value or parameter reference, where the size is
        /// derived from the value stored in the referenced parameter.
        /// </summary>
        public FxmCipSizeMode Mode { get; set; }

        /// <summary>
        /// Represents a constant numeric value used to specify the size of a certain element in bits.
        /// </summary>
        public uint Constant { get; set; }

        /// <summary>
        /// Represents a reference to a parameter that defines the size.
        /// This is typically used to specify a dynamic size for a field or structure based on the value of a parameter.
        /// The referenced parameter's value will determine the length or size of the field or structure it is associated with.
        /// </summary>
        public string ParameterReference { get; set; }
    }
}
