using System;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Printer.Bidi
{
    /// <summary>
    /// ILantavoPrinterBidi describes the bidirectional communication with printers.
    /// </summary>
    public interface ILantavoPrinterBidi : IDisposable
    {
        /// <summary>
        /// This method gets the current PrinterStateInfo from the printer.
        /// </summary>
        /// <returns>a LantavoPrinterStateInfo containing the printer's state as retrieved from the printer</returns>
        LantavoPrinterStateInfo GetPrinterStateInfo(ILantavoBidiHandle bidiHandle);

        /// <summary>
        /// This method writes the information stored in the printerStateInfo structure into the printer.
        /// Motivation: Setting the printer's configuration as done via LantavoPrinterStateInfo is proprietary, some printers
        /// may not support this setup, so we offer a facility providing code for this format.
        /// </summary>
        /// <param name="printerStateInfo"></param>
        void PropagatePrinterStateInfo(ILantavoBidiHandle bidiHandle, LantavoPrinterStateInfo printerStateInfo);

        /// <summary>
        /// This method shall execute a printer function as specified by requestedFunction and, if necessary, with
        /// parameter.
        /// </summary>
        /// <param name="requestedFunction">Printer function to be executed</param>
        /// <param name="parameter">In case of LantavoOpenApiExecuteFunction.SetInkLow adjusts the ink save threshold and defines the minimum ink level before jobs will print.</param>
        void ExecuteHostPrinterFunction(ILantavoBidiHandle bidiHandle, LantavoOpenApiExecuteFunction requestedFunction, int parameter);

        /// <summary>
        /// This method resets the corresponding counter.
        /// </summary>
        /// <param name="counter">type of counter</param>
        void ResetCounter(ILantavoBidiHandle bidiHandle, LantavoOpenApiCounters counter);
        /// <summary>
        /// This method cancels any existing print task with given graphicsCorePrintTaskId.
        /// </summary>
        /// <param name="graphicsCorePrintTaskId">Unique id of a job in graphic core.</param>
        void CancelPrintTask(ILantavoBidiHandle bidiHandle, LantavoGraphicsCorePrintTaskId graphicsCorePrintTaskId);

        /// <summary>Connects to the printer given as <see cref="LantavoInstalledPrinter"/>
        /// and returns an <see cref="ILantavoBidiHandle"/> that can be used to refer to the established connection in 
        /// other bidi related calls.</summary>
        /// <param name="installedPrinter">The requested installed printer.</param>
        /// <returns>ADT describing the opaque reference to the used bidi layer.</returns>
        ILantavoBidiHandle Connect(LantavoInstalledPrinter installedPrinter);

        /// <summary>
        /// The method Close() terminates the connection associated with bidiHandle.
        /// </summary>
        /// <param name="bidiHandle">Handle to the bidi connection.</param>
        void Close(ILantavoBidiHandle bidiHandle);

        /// <summary>
        /// This event is raised when bidi layer detects that the printer has changed its state.
        /// </summary>
        event EventHandler<LantavoBidiChangedEventArgs> BidiChanged;
        /// <summary>
        /// This event is raised when bidi layer detects that the printer is offline.
        /// </summary>
        event EventHandler<LantavoPrinterIsOfflineEventArgs> PrinterIsOffline;
        /// <summary>
        /// This event is raised when bidi layer detects that the printer accessing has been failed.
        /// </summary>
        event EventHandler<LantavoBidiFaultedEventArgs> BidiFaulted;
        /// <summary>
        /// This method gets the current state of a print task from the printer.
        /// </summary>
        /// <returns>a LantavoPrintTaskStateInfo containing the job's state as retrieved from the printer</returns>
        LantavoPrintTaskStateInfo GetPrintTaskStateInfo(ILantavoBidiHandle bidiHandle, LantavoGraphicsCorePrintTaskId graphicsCorePrintTaskId);
    }
}
