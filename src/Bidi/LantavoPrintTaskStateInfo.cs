/*
 * Holds the state of one print task as read back from the printer: a job status plus paper
 * dimensions, used area and per-colorant consumption, all with private setters.
 */
using System.Collections.Generic;
using De.Lantavo.Common.Model;
using De.Lantavo.Common;

namespace De.Lantavo.Printer.Bidi
{
    /// <summary>
    /// This class will keep all the information about the Print task State Info.
    /// </summary>
    public class LantavoPrintTaskStateInfo
    {
        /// <summary>
        /// Only the status comes from the caller; the sizes and area start at zero, the usage unit
        /// at Undefined and the colorant map empty, so a fresh instance reports no consumption.
        /// </summary>
        public LantavoPrintTaskStateInfo(LantavoPrinterJobStatusType status)
        {
            ColorantUsage = new Dictionary<LantavoColorantColor, double>();
            ColorantUsageUnit = LantavoCartridgeUnit.Undefined;
            UsedPaperWidth = 0.0;
            UsedPaperHeight = 0.0;
            Status = status;
            UsedAreaSquareMeter = 0.0;
        }

        public LantavoPrinterJobStatusType Status { get; private set; }
        public double UsedPaperWidth { get; private set; }
        public double UsedPaperHeight { get; private set; }
        public double UsedAreaSquareMeter { get; private set; }
        public LantavoCartridgeUnit ColorantUsageUnit { get; private set; }
        public Dictionary<LantavoColorantColor, double> ColorantUsage { get; private set; }
    }
}
