// Stand-in for FDT 2's .NET CIP common components (Fdt.Dtm.Network.Cip), which no package
// registry serves and which cannot be had here. It declares only the types that
// MELSALIO.FXM.CipDatatypes uses, as enums with no members, since the library calls none.

namespace Fdt.Dtm.Network.Cip
{
    /// <summary>
    /// Stand-in for the trigger and transport settings of a CIP connection
    /// </summary>
    public enum TriggerAndTransportMask
    {
    }
}

namespace Fdt.Dtm.Network.Cip.ConnectionParams
{
    /// <summary>
    /// Stand-in for the real time transfer formats of a CIP connection
    /// </summary>
    public enum RealTimeTransferFormat
    {
    }

    /// <summary>
    /// Stand-in for the connection types of a CIP connection
    /// </summary>
    public enum ConnectionType
    {
    }

    /// <summary>
    /// Stand-in for the connection priorities of a CIP connection
    /// </summary>
    public enum ConnectionPriority
    {
    }
}
