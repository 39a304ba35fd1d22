using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// How much paper is left in a feeder.
    /// </summary>
    [DataContract]
    public class LantavoRemainingPaper
    {
        [DataMember]
        public double Value { get; set; }
    }
}
