using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The exit tray that printed media leave by.
    /// </summary>
    [DataContract]
    public class LantavoExitTrayConfiguration
    {
        [DataMember]
        public int ExitTray { get; set; }

        /// <summary>
        /// Takes the other's values into this object.
        /// </summary>
        public void Merge(LantavoExitTrayConfiguration other)
        {
            ExitTray = other.ExitTray;
        }
    }
}
