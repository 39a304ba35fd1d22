using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The state data of a printer that speaks the Open API: its status and counters.
    /// </summary>
    [DataContract]
    public class LantavoPrinterStatePrinterSpecificOpenApi
    {
        [DataMember]
        public LantavoOpenApiStatus Status { get; set; }

        [DataMember]
        public LantavoOpenApiCounterInfo Counter { get; set; }

        public LantavoPrinterStatePrinterSpecificOpenApi()
        {
            Status = new LantavoOpenApiStatus();
            Counter = new LantavoOpenApiCounterInfo();
        }
    }
}
