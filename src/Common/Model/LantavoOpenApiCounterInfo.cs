using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The counters an Open API printer reports.
    /// </summary>
    [DataContract]
    public class LantavoOpenApiCounterInfo
    {
        [DataMember]
        public LantavoOpenApiCounter CounterA { get; set; }

        public LantavoOpenApiCounterInfo()
        {
            CounterA = new LantavoOpenApiCounter();
        }
    }
}
