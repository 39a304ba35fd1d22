using System;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Printer.Bidi
{
    /// <summary>
    /// Event arguments holding the bidi handle and the printer state
    /// </summary>
    public class LantavoBidiFaultedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of LantavoBidiFaultedEventArgs.
        /// </summary>
        /// <param name="bidiHandle">Bidi handle.</param>
        /// <param name="printerStateInfo">Printer state information</param>
        public LantavoBidiFaultedEventArgs(ILantavoBidiHandle bidiHandle, LantavoPrinterStateInfo printerStateInfo)
        {
            // Both values are stored exactly as passed, with no null check, and cannot be changed
            // after construction.
            BidiHandle = bidiHandle;
            PrinterStateInfo = printerStateInfo;
        }

        /// <summary>
        /// BIDI handle associated with the connection.
        /// </summary>
        public ILantavoBidiHandle BidiHandle { get; private set; }

        /// <summary>
        /// Printer state associated with the connection
        /// </summary>
        public LantavoPrinterStateInfo PrinterStateInfo { get; private set; }
    }
}
