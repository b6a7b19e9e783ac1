using Fdt.Dtm.Network.Cip.ConnectionParams;

namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents the parameters and constraints for a CIP connection.
    /// </summary>
    /// <remarks>
    /// The <see cref="FxmConnectionParameters"/> class encapsulates various settings that define
    /// the communication behavior of a connection, such as whether fixed or variable sizes are supported,
    /// the requested packet interval (RPI), and more.
    /// </remarks>
    public class FxmConnectionParameters
    {

        /// <summary>
        /// Gets or sets a value indicating whether the connection only supports exactly the constant
        /// fixed connection point size configured for the parameter set and the device reports nothing else.
        /// </summary>
        public bool FixedSizeSupported { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the device supports variable or fixed size connections of
        /// this connection point.
        /// </summary>
        public bool VariableSizeSupported { get; set; }

        /// <summary>
        /// Gets or sets the supported real time transfer formats of this FXM CIP connection
        /// </summary>
        public RealTimeTransferFormat SupportedRealTimeTransferFormat { get; set; }

        /// <summary>
        /// Gets or sets a set of supported connection types.
        /// </summary>
        public ConnectionType SupportedConnectionTypes { get; set; }

        /// <summary>
        /// Gets or sets a set of supported connection priorities.
        /// </summary>
        public ConnectionPriority SupportedConnectionPriorities { get; set; }

        /// <summary>
        /// Gets or sets the requested packet interval.
        /// </summary>
        public uint Rpi { get; set; }

        /// <summary>
        /// Gets or sets the size configuration for the FXM CIP connection.
        /// </summary>
        /// <remarks>
        /// Contains the size constraints for the connection point data.
        /// The size can be either fixed or variable.
        /// </remarks>
        public FxmCipSize Size { get; set; }

        /// <summary>
        /// The format configuration defines how the data is to be routed.
        /// This configures the i-parameters for the FXM module.
        /// </summary>
        public FxmCipFormat Format { get; set; }

    }
}
