using Fdt.Dtm.Network.Cip;

namespace MELSALIO.FXM.CipDatatypes
{


    /// <summary>
    /// Represents a connection within the context of Common Industrial Protocol (CIP).
    /// </summary>
    /// <remarks>
    /// The <see cref="FxmCipConnection"/> class associates various parameters and 
    /// properties needed to establish and manage a CIP connection.
    /// This includes configuration parameters for input and output assemblies,
    /// connection types, and additional attributes that define the behavior 
    /// and characteristics of the connection.
    /// </remarks>
    public class FxmCipConnection
    {
        /// <summary>
        /// Gets or sets the unique identifier for the connection.
        /// </summary>
        /// <value>
        /// A string representing the unique identifier for the connection.
        /// </value>
        public string ConnectionId { get; set; }

        /// <summary>
        /// Gets or sets the TriggerAndTransportMask which represents settings 
        /// that control how the FXM CIP connection handles trigger events and transport characteristics. 
        /// This includes settings related to connection types such as cyclic or event-driven communication, 
        /// the direction of communication (self-to-peer or peer-to-peer), and the level of transport reliability 
        /// (e.g., class 1, class 1 multicast, class 3). The TriggerAndTransportMask is used to configure how 
        /// data packets are managed and delivered between devices.
        /// </summary>
        /// <value>
        /// A <see cref="TriggerAndTransportMask"/> value that specifies the behavior and characteristics 
        /// of the CIP connection, such as trigger events, communication directionality, 
        /// and transport reliability.
        /// </value>
        public TriggerAndTransportMask TriggerAndTransportMask { get; set; }

        /// <summary>
        /// Gets or sets the O2T (Originator-to-Target) connection settings, 
        /// encapsulated in an <see cref="FxmConnectionParameters"/> instance.
        /// </summary>
        /// <remarks>
        /// The <c>O2TConnectionParameters</c> property contains configurations that 
        /// specify the behavior and characteristics of the connection 
        /// from the originator to the target. 
        /// </remarks>
        /// <value>
        /// An instance of <see cref="FxmConnectionParameters"/> representing 
        /// the O2T connection's specific parameters.
        /// </value>
        /// <example>
        /// This property can be accessed and modified 
        /// to configure the O2T connection’s properties like RPI, connection options, and additional information.
        /// </example>
        public FxmConnectionParameters O2TConnectionParameters { get; set; }

        /// <summary>
        /// Gets or sets the configuration details for the Target-to-Originator (T2O) connection.
        /// </summary>
        /// <value>
        /// An instance of <see cref="FxmConnectionParameters"/> that encapsulates the settings and parameters
        /// for the T2O connection in the CIP (Common Industrial Protocol) framework.
        /// This property represents the specific connection parameters used for
        /// communication from the target device towards the originator device.
        /// </value>
        public FxmConnectionParameters T2OConnectionParameters { get; set; }

        /// <summary>
        /// Gets or sets the primary configuration for the connection.
        /// </summary>
        /// <value>
        /// An instance of <see cref="FxmConnectionConfiguration"/> that specifies
        /// the configuration details of the connection, including size and format.
        /// </value>
        /// <remarks>
        /// The `Config1` property is used to define the primary configuration 
        /// for the CIP connection,
        /// encapsulated in an <see cref="FxmConnectionConfiguration"/> object.
        /// It allows setting configuration-specific properties, ensuring the connection
        /// is correctly aligned and formatted.
        /// </remarks>
        public FxmConnectionConfiguration Config1 { get; set; }

        /// <summary>
        /// Gets or sets the secondary configuration for the connection.
        /// </summary>
        /// <value>
        /// An instance of <see cref="FxmConnectionConfiguration"/> that specifies
        /// the configuration details of the connection, including size and format.
        /// </value>
        /// <remarks>
        /// The `Config2` property is used to define the secondary configuration 
        /// for the CIP connection,
        /// encapsulated in an <see cref="FxmConnectionConfiguration"/> object.
        /// It allows setting configuration-specific properties, ensuring the connection
        /// is correctly aligned and formatted.
        /// </remarks>
        public FxmConnectionConfiguration Config2 { get; set; }

        /// <summary>
        /// Gets or sets the name of the connection as it appears in the connection points menu
        /// </summary>
        public string ConnectionNameString { get; set; }

        /// <summary>
        /// Gets or sets the help information about this connection
        /// </summary>
        public string HelpString { get; set; }

        /// <summary>
        /// Gets or sets the path to the connection
        /// </summary>
        public string ConnectionPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is the default connection for this I/O
        /// </summary>
        public bool DefaultConnection { get; set; }

        /// <summary>
        /// Gets or sets the input assembly instance of this connection
        /// </summary>
        public FxmAssembly InputAssembly { get; set; }

        /// <summary>
        /// Gets or sets the output assembly instance of this connection
        /// </summary>
        public FxmAssembly OutputAssembly { get; set; }

        /// <summary>
        /// Gets or sets the associated task name
        /// </summary>
        public string Task { get; set; }

        /// <summary>
        /// Gets or sets the index of this connection in the ordering of connection points
        /// </summary>
        public uint Index { get; set; }
    }
}
