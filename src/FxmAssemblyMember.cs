using System;
using System.Xml.Serialization;

namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents an assembly member instance of an <see cref="FxmAssembly"/>
    /// </summary>
    public class FxmAssemblyMember : IEquatable<FxmAssemblyMember>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FxmAssemblyMember"/> class for FXMs
        /// </summary>
        /// <param name="position">The bit position of the member definition instance</param>
        /// <param name="size">The bit size of the member definition instance</param>
        /// <param name="definition">The definition of the member instance</param>
        public FxmAssemblyMember(uint position, uint size, FxmAssemblyMemberDefinition definition)
        {
            // This constructor always marks the member as non-device data with an empty DeviceId,
            // keeping the rule that DeviceId is set only for device data.
            Position = position;
            Size = size;
            Definition = definition;
            IsBitVariable = false;
            IsDeviceData = false;
            DeviceId = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FxmAssemblyMember"/> class for device data
        /// </summary>
        /// <param name="position">The bit position of the member definition instance</param>
        /// <param name="size">The bit size of the member definition instance</param>
        /// <param name="definition">The definition of the member instance</param>
        /// <param name="isBitVariable">A value indicating whether this member instance is part of a bit variable group</param>
        /// <param name="deviceId">The device id corresponding to this member instance containing device data</param>
        public FxmAssemblyMember(uint position, uint size, FxmAssemblyMemberDefinition definition, bool isBitVariable,
            string deviceId)
        {
            // IsDeviceData is always true here even when deviceId is null or empty, and the id is
            // stored as given.
            Position = position;
            Size = size;
            Definition = definition;
            IsBitVariable = isBitVariable;
            // The parameterless constructor sets none of these fields, so DeviceId is null after
            // XML deserialization when the attribute is missing, not an empty string.
            IsDeviceData = true;
            DeviceId = deviceId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FxmAssemblyMember"/> class
        /// </summary>
        public FxmAssemblyMember()
        {
        }

        /// <summary>
        /// Gets or sets the bit position of the member definition
        /// </summary>
        [XmlAttribute("Position", DataType = "unsignedInt")]
        public uint Position { get; set; }

        /// <summary>
        /// Gets or sets the bit size of the member definition
        /// </summary>
        [XmlAttribute("Size", DataType = "unsignedInt")]
        public uint Size { get; set; }

        /// <summary>
        /// Gets or sets the assembly member instance definition
        /// </summary>
        [XmlElement("FxmAssemblyMemberDefinition")]
        public FxmAssemblyMemberDefinition Definition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this assembly member is part of a bit variable group
        /// </summary>
        [XmlAttribute("IsBitVariable", DataType = "boolean")]
        public bool IsBitVariable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this assembly member corresponds to DTM data of a device 
        /// </summary>
        [XmlAttribute("IsDeviceData", DataType = "boolean")]
        public bool IsDeviceData { get; set; }

        /// <summary>
        /// Gets or sets the device id of this assembly member
        /// This is only not an empty string if <see cref="IsDeviceData"/> is true
        /// </summary>
        [XmlAttribute("DeviceId", DataType = "string")]
        public string DeviceId { get; set; }

        /// <returns>
        /// Whether all fields of <see cref="FxmAssemblyMember"/> compare as equal to this instance.
        /// </returns>
        public bool Equals(FxmAssemblyMember otherAssemblyMember) =>
            otherAssemblyMember != null && Position == otherAssemblyMember.Position && Size == otherAssemblyMember.Size &&
                    (Definition?.Equals(otherAssemblyMember.Definition) ?? otherAssemblyMember.Definition == null) &&
                    IsBitVariable == otherAssemblyMember.IsBitVariable &&
                    IsDeviceData == otherAssemblyMember.IsDeviceData && DeviceId == otherAssemblyMember.DeviceId;
    }
}
