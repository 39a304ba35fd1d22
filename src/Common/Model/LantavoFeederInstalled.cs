using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Whether a feeder is installed.
    /// </summary>
    [DataContract]
    public class LantavoFeederInstalled
    {
        [DataMember]
        public bool Installed { get; set; }
    }
}
