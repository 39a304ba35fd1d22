using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Printer state data that only some printers report.
    /// </summary>
    [DataContract]
    public class LantavoPrinterStatePrinterSpecific
    {
        /// <summary>
        /// The Open API data, null when the printer reports none.
        /// </summary>
        [DataMember]
        public LantavoPrinterStatePrinterSpecificOpenApi PrinterStatePrinterSpecificOpenApi { get; set; }
    }
}
