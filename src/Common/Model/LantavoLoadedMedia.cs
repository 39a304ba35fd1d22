using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The media loaded in a feeder: its id, size and remaining paper.
    /// </summary>
    [DataContract]
    public class LantavoLoadedMedia
    {
        [DataMember]
        public LantavoMediaIdBidi MediaIdBidi { get; set; }

        [DataMember]
        public LantavoMediaSize MediaSize { get; set; }

        [DataMember]
        public LantavoRemainingPaper RemainingPaper { get; set; }

        public LantavoLoadedMedia()
        {
            MediaIdBidi = new LantavoMediaIdBidi();
            MediaSize = new LantavoMediaSize();
            RemainingPaper = new LantavoRemainingPaper();
        }
    }
}
