using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A media size of the printer's catalogue, or the size of the loaded media.
    /// </summary>
    [DataContract]
    public class LantavoMediaSize : LantavoMillimeterSize
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool IsFavorite { get; set; }

        [DataMember]
        public LantavoMediaCutType CutType { get; set; }

        /// <summary>
        /// The indexes of the feeders that cannot take this size.
        /// </summary>
        [DataMember]
        public List<int> ExcludedFeeders { get; set; }

        public LantavoMediaSize()
        {
            ExcludedFeeders = new List<int>();
        }
    }
}
