using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The error state of the printer.
    /// </summary>
    [DataContract]
    public class LantavoPrinterState
    {
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// True when the other holds the same values; false for null.
        /// </summary>
        public bool ValueEquals(LantavoPrinterState other)
        {
            return other != null && ErrorCode == other.ErrorCode;
        }
    }
}
