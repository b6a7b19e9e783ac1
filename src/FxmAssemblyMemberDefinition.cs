using System;
using System.Xml.Serialization;

namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Represents the definition of a member of an <see cref="FxmAssembly"/> object
    /// </summary>
    public class FxmAssemblyMemberDefinition : IEquatable<FxmAssemblyMemberDefinition>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FxmAssemblyMemberDefinition"/> class
        /// </summary>
        /// <param name="identifier">The FXM identifier</param>
        /// <param name="tag">The Tag of the FXM</param>
        /// <param name="datatype">The FXM datatype</param>
        /// <param name="bitLength">The bit length of the FXM member</param>
        /// <param name="comment">The comment</param>
        public FxmAssemblyMemberDefinition(string identifier, string tag, FxmCipDatatype datatype, uint bitLength,
            string comment)
        {
            // The arguments are stored as given with no check, so a null identifier or tag and any
            // bit length are accepted.
            Identifier = identifier;
            Tag = tag;
            Datatype = datatype;
            BitLength = bitLength;
            // Comment is written to XML under the attribute name "Descriptor", not "Comment".
            // Equals ignores it, so definitions that differ only in comment are equal.
            Comment = comment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FxmAssemblyMemberDefinition"/> class
        /// </summary>
        public FxmAssemblyMemberDefinition()
        {
        }

        /// <summary>
        /// Gets or sets the member definition description
        /// </summary>
        [XmlAttribute("Descriptor", DataType = "string")]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the member definition identifier
        /// </summary>
        [XmlAttribute("Identifier", DataType = "string")]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the member definition tag
        /// </summary>
        [XmlAttribute("Tag", DataType = "string")]
        public string Tag { get; set; }

        /// <summary>
        /// Gets or sets the datatype of the member definition
        /// </summary>
        [XmlElement("Datatype")]
        public FxmCipDatatype Datatype { get; set; }

        /// <summary>
        /// Gets or sets the bit length of the member definition
        /// </summary>
        [XmlAttribute("BitLength", DataType = "unsignedInt")]
        public uint BitLength { get; set; }

        /// <returns>
        /// Whether the identifier, tag, datatype and bit length of <see cref="FxmAssemblyMemberDefinition"/> compare as equal to this instance.
        /// </returns>
        public bool Equals(FxmAssemblyMemberDefinition otherMemberDefinition) =>
            otherMemberDefinition != null && Identifier == otherMemberDefinition.Identifier &&
                    Tag == otherMemberDefinition.Tag &&
                    Datatype == otherMemberDefinition.Datatype && BitLength == otherMemberDefinition.BitLength;
    }
}
