/*
 * Data contract for one printer feeder: its index, kind, installed flag, error state and loaded
 * media.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A feeder of the printer and the media loaded in it.
    /// </summary>
    [DataContract]
    public class LantavoFeeder
    {
        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public LantavoFeederType Type { get; set; }

        [DataMember]
        public LantavoFeederInstalled Installed { get; set; }

        [DataMember]
        public LantavoFeederState State { get; set; }

        [DataMember]
        public LantavoLoadedMedia LoadedMedia { get; set; }

        /// <summary>
        /// The nested objects are created here, so callers can set, for example,
        /// Installed.Installed right away without a null check.
        /// </summary>
        public LantavoFeeder()
        {
            Installed = new LantavoFeederInstalled();
            State = new LantavoFeederState();
            LoadedMedia = new LantavoLoadedMedia();
        }
    }
}
