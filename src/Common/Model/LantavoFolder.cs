using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The folding unit of the printer.
    /// </summary>
    [DataContract]
    public class LantavoFolder
    {
        [DataMember]
        public string FoldType { get; set; }

        /// <summary>
        /// True when the other holds the same values; false for null.
        /// </summary>
        public bool ValueEquals(LantavoFolder other)
        {
            return other != null && FoldType == other.FoldType;
        }
    }
}
