/*
 * Data contract wrapper for the printer's list of media type slots.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The printer's media type slots.
    /// </summary>
    [DataContract]
    public class LantavoMediaTypeSlots
    {
        [DataMember]
        public List<LantavoMediaTypeSlot> Entry { get; set; }

        public LantavoMediaTypeSlots()
        {
            // Starts empty, so entries can be added straight away.
            Entry = new List<LantavoMediaTypeSlot>();
        }
    }
}
