using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The state of a printer as its bidi layer reports it: feeders, catalogue of sizes, errors,
    /// folding unit and printer-specific data.
    /// </summary>
    [DataContract]
    public class LantavoPrinterStateInfo
    {
        [DataMember]
        public List<LantavoFeeder> Feeders { get; set; }

        [DataMember]
        public LantavoMediaSizeList MediaSizes { get; set; }

        [DataMember]
        public LantavoPrinterState State { get; set; }

        /// <summary>
        /// The folding unit, null when the printer has none.
        /// </summary>
        [DataMember]
        public LantavoFolder Folder { get; set; }

        /// <summary>
        /// Data only some printers report, null when there is none.
        /// </summary>
        [DataMember]
        public LantavoPrinterStatePrinterSpecific PrinterSpecific { get; set; }

        public LantavoPrinterStateInfo()
        {
            Feeders = new List<LantavoFeeder>();
            MediaSizes = new LantavoMediaSizeList();
            State = new LantavoPrinterState();
        }

        /// <summary>
        /// Takes each of the other's members into this object, which stays the one its holders see.
        /// </summary>
        public void Merge(LantavoPrinterStateInfo other)
        {
            Feeders = other.Feeders;
            MediaSizes = other.MediaSizes;
            State = other.State;
            Folder = other.Folder;
            PrinterSpecific = other.PrinterSpecific;
        }
    }
}
