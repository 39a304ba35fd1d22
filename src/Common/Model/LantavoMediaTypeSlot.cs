using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// One media type slot of the printer.
    /// </summary>
    [DataContract]
    public class LantavoMediaTypeSlot
    {
        [DataMember]
        public int SlotNumber { get; set; }
    }
}
