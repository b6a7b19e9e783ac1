using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace MELSALIO.FXM.CipDatatypes.Tests
{
    /// <summary>
    /// Tests of the jobs of <see cref="FxmAssembly"/> and its members
    /// </summary>
    public class FxmAssemblyTests
    {
        private static FxmAssembly CreateAssembly(ushort instanceId)
        {
            var assembly = new FxmAssembly { InstanceId = instanceId, IsInputAssembly = true, HasDeviceData = true };
            assembly.Members.Add(new FxmAssemblyMember(0, 16,
                new FxmAssemblyMemberDefinition("Status", "STS", FxmCipDatatype.Unsigned, 16, "Module status")));
            assembly.Members.Add(new FxmAssemblyMember(16, 32,
                new FxmAssemblyMemberDefinition("Speed", "SPD", FxmCipDatatype.Float, 32, "Drive speed"), false, "Device1"));
            assembly.DeviceIds.Add("Device1");
            return assembly;
        }

        /// <summary>
        /// Checks that the data bit size is the end of the highest-placed member, and 0 with no members
        /// </summary>
        [Fact]
        public void DataBitSize_IsTheEndOfTheHighestPlacedMember()
        {
            var assembly = CreateAssembly(101);
            assembly.Members.Reverse();

            Assert.Equal(48u, assembly.DataBitSize);
            Assert.Equal(0u, new FxmAssembly().DataBitSize);
        }

        /// <summary>
        /// Checks the device data start index for each combination of flags that selects a branch
        /// </summary>
        [Theory]
        [InlineData(false, true, true, false, 4u, -1)]
        [InlineData(true, true, true, false, 4u, 34)]
        [InlineData(true, true, false, false, 3u, 14)]
        [InlineData(true, false, false, true, 0u, 18)]
        [InlineData(true, false, false, false, 0u, 15)]
        public void DeviceDataStartIndex_FollowsTheFlags(bool hasDeviceData, bool isInput, bool hasStatusFxm,
            bool hasCommandFxm, uint deviceHealthCount, int expected)
        {
            var assembly = new FxmAssembly
            {
                HasDeviceData = hasDeviceData,
                IsInputAssembly = isInput,
                HasStatusFxm = hasStatusFxm,
                HasCommandFxm = hasCommandFxm,
                DeviceHealthCount = deviceHealthCount
            };

            Assert.Equal(expected, assembly.DeviceDataStartIndex);
        }

        /// <summary>
        /// Checks which fields take part in the equality of assemblies and member definitions
        /// </summary>
        [Fact]
        public void Equals_ComparesMembersAndDeviceIdsInOrderButNotCommentOrSignature()
        {
            var assembly = CreateAssembly(101);
            var alike = CreateAssembly(101);
            alike.Comment = "Other";
            alike.Signature = 7;
            alike.DataCrossingFirstDeviceId = 3;
            var reordered = CreateAssembly(101);
            reordered.Members.Reverse();
            var otherDevice = CreateAssembly(101);
            otherDevice.DeviceIds[0] = "Device2";
            var noDefinition = CreateAssembly(101);
            noDefinition.Members[0].Definition = null;

            Assert.True(assembly.Equals(alike));
            Assert.False(assembly.Equals(reordered));
            Assert.False(assembly.Equals(otherDevice));
            Assert.False(assembly.Equals(null));
            Assert.False(noDefinition.Equals(assembly));
            Assert.True(new FxmAssemblyMemberDefinition("Id", "Tag", FxmCipDatatype.Int, 8, "One")
                .Equals(new FxmAssemblyMemberDefinition("Id", "Tag", FxmCipDatatype.Int, 8, "Two")));
        }

        /// <summary>
        /// Checks that assemblies sort by instance id and follow null
        /// </summary>
        [Fact]
        public void CompareTo_OrdersByInstanceId()
        {
            var assemblies = new List<FxmAssembly> { CreateAssembly(122), CreateAssembly(101), CreateAssembly(112) };

            assemblies.Sort();

            Assert.Equal(new ushort[] { 101, 112, 122 }, assemblies.ConvertAll(assembly => assembly.InstanceId));
            Assert.True(assemblies[0].CompareTo(null) > 0);
        }

        /// <summary>
        /// Checks that an assembly written to XML and read back equals the original
        /// </summary>
        [Fact]
        public void XmlSerializer_WritesAndReadsAnAssemblyWithItsMembers()
        {
            var assembly = CreateAssembly(101);
            var serializer = new XmlSerializer(typeof(FxmAssembly));
            var writer = new StringWriter();

            serializer.Serialize(writer, assembly);
            var read = (FxmAssembly)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Contains("Descriptor=\"Module status\"", writer.ToString());
            Assert.True(assembly.Equals(read));
        }
    }
}
