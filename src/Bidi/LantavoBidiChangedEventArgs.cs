using System;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Printer.Bidi
{
    /// <summary>
    /// Event arguments holding the BIDI handle and the printer state
    /// </summary>
    public class LantavoBidiChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of LantavoBidiChangedEventArgs.
        /// </summary>
        /// <param name="bidiHandle">BIDI handle.</param>
        /// <param name="printerStateInfo">Printer state information</param>
        public LantavoBidiChangedEventArgs(ILantavoBidiHandle bidiHandle, LantavoPrinterStateInfo printerStateInfo)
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
