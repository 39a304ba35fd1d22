using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The id of the loaded media as the printer reports it.
    /// </summary>
    [DataContract]
    public class LantavoMediaIdBidi
    {
        [DataMember]
        public string MediaId { get; set; }
    }
}
