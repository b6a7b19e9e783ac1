namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// Specifies the type of data you can deal with in FXM Cip.
    /// </summary>
    public enum FxmCipDatatype : byte
    {
        /// <summary>
        /// The data is of a byte type.
        /// </summary>
        Byte,

        /// <summary>
        /// The data is of a floating point type.
        /// </summary>
        Float,

        /// <summary>
        /// The data is of a double floating point type.
        /// </summary>
        Double,

        /// <summary>
        /// The data is of a integer type.
        /// </summary>
        Int,

        /// <summary>
        /// The data is of an unsigned type.
        /// </summary>
        Unsigned,

        /// <summary>
        /// The data is of a value/string pair, type Enumerator.
        /// </summary>
        Enumerator,

        /// <summary>
        /// The data is constructed from bit fields, type Bit-Enumerator.
        /// </summary>
        BitEnumerator,

        /// <summary>
        /// The data is an index value within the command FXMs.
        /// </summary>
        Index,

        /// <summary>
        /// The data is an ASCII string, type String.
        /// </summary>
        Ascii,

        /// <summary>
        /// The data is a Password.
        /// </summary>
        Password,

        /// <summary>
        /// The data is of a boolean type, type Boolean.
        /// </summary>
        BitString,

        /// <summary>
        /// The data is to be placed in a hexadecimal encoded string, type Hexadecimal String.
        /// </summary>
        HexString,

        /// <summary>
        /// The data is of a date type.
        /// </summary>
        Date,

        /// <summary>
        /// The data is of a time type.
        /// </summary>
        Time,

        /// <summary>
        /// The data is of a date and time type.
        /// </summary>
        DateAndTime,

        /// <summary>
        /// The data is of a time duration type.
        /// </summary>
        Duration,

        /// <summary>
        /// The data is binary.
        /// </summary>
        Binary,

        /// <summary>
        /// The data is in a structured data type.
        /// </summary>
        Structured,

        /// <summary>
        /// The data is in a DTM specific data type. 
        /// </summary>
        DtmSpecific
    }
}
