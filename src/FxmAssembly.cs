using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents an FXM assembly based on an input or output assembly object within an CIP connection
    /// </summary>
    public class FxmAssembly : IEquatable<FxmAssembly>, IComparable<FxmAssembly>
    {
        /// <summary>
        /// The maximum value for the sum of all state variables up to a size of 32 bits each
        /// </summary>
        public const uint MaxInputAssemblyBitSize = 11200;

        /// <summary>
        /// The maximum value for the sum of all command variables up to a size of 32 bits each, including the
        /// banksafe registers
        /// </summary>
        public const uint MaxOutputAssemblyBitSize = 11200;

        /// <summary>
        /// The smallest instance number assignable to an input assembly
        /// </summary>
        public const ushort InputAssemblyInitialInstanceId = 101;

        /// <summary>
        /// The smallest instance number assignable to an output assembly
        /// </summary>
        public const ushort OutputAssemblyInitialInstanceId = 102;

        /// <summary>
        /// The difference of instances between two consecutive command banksafe instances
        /// or status snapshot instances
        /// </summary>
        public const ushort AssemblyInstanceIdInterval = 10;

        /// <summary>
        /// Initializes a new instance of the <see cref="FxmAssembly"/> class
        /// </summary>
        public FxmAssembly()
        {
            InstanceId = 0;
            IsInputAssembly = false;
            Members = new List<FxmAssemblyMember>();
            DeviceIds = new List<string>();
            DataCrossingFirstDeviceId = 0;
            CorrespondingChannelId = string.Empty;
            HasStatusFxm = false;
            DeviceHealthCount = 0;
            HasCommandFxm = false;
            HasDeviceData = false;
            Comment = string.Empty;
            DeviceHealthInfo = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets or sets the instance id of this assembly
        /// </summary>
        [XmlAttribute("InstanceId", DataType = "unsignedShort")]
        public ushort InstanceId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether an assembly is an input assembly object
        /// </summary>
        [XmlAttribute("IsInputAssembly", DataType = "boolean")]
        public bool IsInputAssembly { get; set; }

        /// <summary>
        /// Gets or sets the comment of this assembly
        /// </summary>
        [XmlAttribute("Comment", DataType = "string")]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets all assembly members of this assembly
        /// </summary>
        [XmlArray("Members")]
        public List<FxmAssemblyMember> Members { get; set; }

        /// <summary>
        /// Gets the bit size of all data belonging to this assembly
        /// </summary>
        /// <remarks>This property is read only since its value is computed from the bit sizes of this assembly’s members</remarks>
        [XmlAttribute("DataBitSize", DataType = "unsignedInt")]
        public uint DataBitSize
        {
            // The end of the highest-placed member is taken as the size, so gaps between members
            // count and overlapping members are not added twice. Example: members at 0 (size 16)
            // and 16 (size 32) give 48.
            get
            {
                // With no members there is no highest position to read, and Max would throw on an
                // empty sequence, so the size is 0.
                if (Members.Count <= 0)
                {
                    return 0;
                }
                var highestBitPosition = Members.Max(assemblyMember => assemblyMember.Position);
                // If several members share the highest position, only the first one in list order
                // supplies the size, even if a later one is longer.
                var highestMember = Members.FirstOrDefault(assemblyMember => assemblyMember.Position == highestBitPosition);
                // The result is a uint sum; a position near uint.MaxValue plus a size would wrap
                // around and not throw.
                return highestBitPosition + highestMember.Size;
            }
        }

        /// <summary>
        /// Gets or sets the device ids whose data this assembly is capable of containing
        /// </summary>
        [XmlArray("DeviceIds")]
        public List<string> DeviceIds { get; set; }

        /// <summary>
        /// Gets or sets the first device id that is included in this data crossing assembly if any
        /// </summary>
        /// <remarks>
        /// Also serves as an indicator whether an assembly is a data crossing assembly
        /// </remarks>
        [XmlAttribute("DataCrossingFirstDeviceId", DataType = "unsignedByte")]
        public byte DataCrossingFirstDeviceId { get; set; }

        /// <summary>
        /// Gets or sets the channel id of the corresponding FXM node for a data crossing assembly
        /// </summary>
        [XmlAttribute("CorrespondingChannelId", DataType = "string")]
        public string CorrespondingChannelId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether an input assembly contains the status FXM
        /// </summary>
        /// <remarks>
        /// Make sure this flag is set to false if this assembly is an output assembly
        /// </remarks>
        [XmlAttribute("HasStatusFxm", DataType = "boolean")]
        public bool HasStatusFxm { get; set; }

        /// <summary>
        /// Gets or sets the amount of device health assembly members if this assembly has the Status FXM
        /// </summary>
        /// <remarks>
        /// Make sure this field stays at 0 if the assembly isn’t an input assembly or doesn’t have the Status FXM
        /// </remarks>
        [XmlAttribute("DeviceHealthCount", DataType = "unsignedInt")]
        public uint DeviceHealthCount { get; set; }

        /// <summary>
        /// Gets or sets a mapping between each device ID and its corresponding health status.
        /// This is only used in the case that the assembly has the Status FXM.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> DeviceHealthInfo;

        /// <summary>
        /// Gets or sets a value indicating whether an output assembly contains the command/echo FXM
        /// </summary>
        /// <remarks>
        /// Make sure this flag is set to false if this assembly is an input assembly
        /// </remarks>        
        [XmlAttribute("HasCommandFxm", DataType = "boolean")]
        public bool HasCommandFxm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether an input or output assembly contains device data.
        /// This can be characteristic of the command/echo FXM or the status FXM.
        /// </summary>
        [XmlAttribute("HasDeviceData", DataType = "boolean")]
        public bool HasDeviceData { get; set; }

        /// <summary>
        /// Gets the index of the first device data FXM or -1 if the assembly does not contain device data.
        /// </summary>
        /// <remarks>This property is read only since its value is computed from the bit sizes of this assembly’s members</remarks>        
        [XmlAttribute("DeviceDataStartIndex", DataType = "int")]
        public int DeviceDataStartIndex
        {
            // This value comes from fixed member counts and flags, not from Members, so it stays
            // valid only while assemblies are built with that fixed member layout.
            get
            {
                // -1 is returned whenever HasDeviceData is false, whatever the other flags are.
                if (!HasDeviceData)
                {
                    return -1;
                }

                // The input offset is 11 base members plus 19 when the status FXM is present, plus
                // one member per device health entry. Example: status FXM with 4 health entries
                // gives 11 + 19 + 4 = 34.
                if (IsInputAssembly)
                {
                    var statusFxmMemberCount = HasStatusFxm ? 19 : 0;
                    // DeviceHealthCount is cast to int, so a count above int.MaxValue would give a
                    // negative or wrapped index.
                    return 11 + statusFxmMemberCount + (int)DeviceHealthCount;
                }

                // The output offset is 15 base members plus 3 when the command FXM is present,
                // giving 15 or 18. DeviceHealthCount is never used here.
                var commandFxmMemberCount = HasCommandFxm ? 3 : 0;
                return 15 + commandFxmMemberCount;
            }
        }

        /// <summary>
        /// Gets or sets the signature calculated for the devices referenced by this assembly
        /// Needs to be an exact copy of the one that can be found in the device description if there is one, 0 otherwise.
        /// </summary>
        [XmlAttribute("Signature", DataType = "unsignedShort")]
        public ushort Signature { get; set; }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="otherAssembly">The object to compare with the current object.</param>
        /// <returns>
        /// <see langword="true"/> if the specified object is equal to the current object; otherwise,
        /// <see langword="false"/>.
        /// </returns>
        public bool Equals(FxmAssembly otherAssembly)
        {
            // Comment, DataCrossingFirstDeviceId, Signature and DeviceHealthInfo are not compared,
            // so two assemblies differing only in these are equal. GetHashCode is not overridden
            // to match this.
            return otherAssembly != null && InstanceId == otherAssembly.InstanceId &&
                   IsInputAssembly == otherAssembly.IsInputAssembly && AreMembersEqual(otherAssembly.Members) &&
                   DataBitSize == otherAssembly.DataBitSize && AreDeviceIdsEqual(otherAssembly.DeviceIds) &&
                   CorrespondingChannelId == otherAssembly.CorrespondingChannelId &&
                   HasStatusFxm == otherAssembly.HasStatusFxm && DeviceHealthCount == otherAssembly.DeviceHealthCount &&
                   HasCommandFxm == otherAssembly.HasCommandFxm && HasDeviceData == otherAssembly.HasDeviceData &&
                   DeviceDataStartIndex == otherAssembly.DeviceDataStartIndex;
        }

        /// <summary>
        /// Members are compared in list order, so the same members in a different order make the
        /// assemblies unequal.
        /// </summary>
        private bool AreMembersEqual(IList<FxmAssemblyMember> otherMembers)
        {
            if (Members.Count != otherMembers.Count)
            {
                return false;
            }

            // Each member's Equals compares the definitions, and a null Definition equals only a null one.
            return !Members.Where((member, i) => !member.Equals(otherMembers[i])).Any();
        }

        /// <summary>
        /// Device ids are compared in list order and with ordinal string equality, so the same ids
        /// in a different order are unequal.
        /// </summary>
        private bool AreDeviceIdsEqual(IList<string> otherDeviceIds)
        {
            if (DeviceIds.Count != otherDeviceIds.Count)
            {
                return false;
            }

            return !DeviceIds.Where((deviceId, i) => deviceId != otherDeviceIds[i]).Any();
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other
        /// object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings:
        ///   <list type="table"><listheader><term> Value </term><description> Meaning </description></listheader>
        ///   <item><term> Less than zero </term><description> This instance precedes <paramref name="other"/> in the
        /// sort order.</description></item> <item><term> Zero </term><description> This instance occurs in the same
        /// position in the sort order as <paramref name="other"/>.</description></item> <item><term> Greater than zero
        /// </term><description> This instance follows <paramref name="other"/> in the sort order.</description></item>
        ///   </list></returns>
        public int CompareTo(FxmAssembly other)
        {
            // A null argument sorts before every assembly, as IComparable requires.
            if (other == null)
            {
                return 1;
            }

            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            // Only InstanceId sets the order, so CompareTo can return 0 for assemblies that Equals
            // calls different. Sorted collections will treat such assemblies as duplicates.
            return InstanceId.CompareTo(other.InstanceId);
        }
    }
}
