/*
 * Wraps the printer's catalogue of media sizes in a data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The printer's catalogue of media sizes.
    /// </summary>
    [DataContract]
    public class LantavoMediaSizeList
    {
        [DataMember]
        public List<LantavoMediaSize> MediaSizes { get; set; }

        public LantavoMediaSizeList()
        {
            // Starts empty, so callers can add entries at once.
            MediaSizes = new List<LantavoMediaSize>();
        }
    }
}
