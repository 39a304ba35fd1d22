using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The errors a feeder reports.
    /// </summary>
    [DataContract]
    public class LantavoFeederState
    {
        [DataMember]
        public LantavoFeederErrors Errors { get; set; }
    }
}
