namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents the configuration for a connection.
    /// </summary>
    /// <remarks>
    /// This class encapsulates properties related to the configuration of a connection,
    /// such as the data format and size. It is used to define how data packets are formatted
    /// and transferred over the connection and ensure proper alignment.
    /// </remarks>
    public class FxmConnectionConfiguration
    {
        /// <summary>
        /// Represents the size configuration for an FXM CIP connection.
        /// </summary>
        /// <remarks>
        /// The <see cref="FxmCipSize"/> property defines the size constraints for the connection,
        /// allowing for fixed or variable sizes as needed.
        /// This property can either be set to a constant value (fixed) or when the size parameter is defined via a
        /// reference to a parameter (variable instance) The variant form of the size parameter can only be used when the
        /// format of this configuration item is sparse.
        /// </remarks>
        public FxmCipSize Size { get; set; }

        /// <summary>
        /// Represents the format configuration for a CIP connection
        /// </summary>
        /// <remarks>
        /// The format configuration defines how the data is to be routed.
        /// This configures the i-parameters for the FXM module.
        /// only parameter reference mode is possible when the size parameter is variable.
        /// only reference mode is possible when the size in not variable.
        /// </remarks>
        public FxmCipFormat Format { get; set; }

    }
}
