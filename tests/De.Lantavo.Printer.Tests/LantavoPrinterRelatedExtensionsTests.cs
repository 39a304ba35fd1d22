/*
 * Checks the extension methods that copy one installed printer into another, report which kinds of
 * change separate two printers, and pick host and guest printers out of a mixed target list. The
 * Printer helper builds each test printer with one feeder, a folder and a maximum wastage of 1.
 * Two printers built with the same id therefore start out equal, and any difference comes from the
 * single change a test applies. OtherTarget is a target that is not an installed printer, used
 * where the extensions must reject or pass over such targets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using Xunit;

namespace De.Lantavo.Printer.Tests
{
    public class LantavoPrinterRelatedExtensionsTests
    {
        private class OtherTarget : ILantavoTarget
        {
            public long Id { get; set; }
            public string DisplayName { get; set; }
            public string Description { get; set; }
            public bool IsAvailable { get; set; }
            public bool IsPaused { get; set; }
            public bool IsInConfiguration { get; set; }
        }

        private static LantavoInstalledPrinter Printer(long id, bool isHost)
        {
            // The id also sets the display name, "P" plus the id, and isHost sets IsHostPrinter
            // and its opposite IsGuestPrinter so the two flags never agree; for example Printer(2,
            // false) gives a guest named "P2".
            var printer = new LantavoInstalledPrinter { Id = id, DisplayName = "P" + id, IsHostPrinter = isHost, IsGuestPrinter = !isHost };
            printer.PrinterStateInfo.Feeders.Add(LantavoInstalledPrinterTests.Feeder(1, "M1", 210, 297));
            printer.PrinterStateInfo.Folder = new LantavoFolder { FoldType = "Z" };
            printer.Placement.MaximumWastage = 1;
            return printer;
        }

        [Fact]
        public void CopyTakesTheValuesIntoTheDestinationsOwnObjects()
        {
            var source = Printer(1, true);
            source.Connections.Add("usb://1");
            var destination = Printer(2, false);
            // These references are kept to prove the copy writes into the destination's existing
            // state and placement objects instead of replacing them.
            var stateInfo = destination.PrinterStateInfo;
            var placement = destination.Placement;
            // This is set after both printers are built so the copied wastage, 5, can be told
            // apart from the destination's own 1.
            source.Placement.MaximumWastage = 5;

            destination.CopyPropertiesFrom(source);

            Assert.Equal("P1", destination.DisplayName);
            Assert.True(destination.IsHostPrinter);
            Assert.Equal(new[] { "usb://1" }, destination.Connections);
            Assert.Same(stateInfo, destination.PrinterStateInfo);
            // The feeder list itself is shared, not copied, so a later feeder change on the source
            // also shows on the destination.
            Assert.Same(source.PrinterStateInfo.Feeders, destination.PrinterStateInfo.Feeders);
            Assert.Same(placement, destination.Placement);
            Assert.Equal(5, destination.Placement.MaximumWastage);
            // After the copy the two printers compare as unchanged.
            Assert.Equal(LantavoTargetChangeTypes.Unchanged, destination.ChangesBetweenPrinters(source));

            Assert.Equal("source", Assert.Throws<ArgumentNullException>(() => destination.CopyPropertiesFrom(null)).ParamName);
            // A target that is not an installed printer is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => new OtherTarget().CopyPropertiesFrom(source));
        }

        /// <summary>
        /// Each row pairs one edit of a freshly built printer with the exact flag set it must
        /// produce; a media id change also raises the size-or-remaining-paper flag, and a new print
        /// service id counts as an availability change.
        /// </summary>
        public static IEnumerable<object[]> Changes()
        {
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => { }), LantavoTargetChangeTypes.Unchanged };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.PrinterStateInfo.Feeders[0].LoadedMedia.MediaIdBidi.MediaId = "M2"), LantavoTargetChangeTypes.ChangedMediaId | LantavoTargetChangeTypes.ChangedMediaSizeOrRemainingPaper };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.PrinterStateInfo.Feeders[0].LoadedMedia.RemainingPaper.Value = 5), LantavoTargetChangeTypes.ChangedMediaSizeOrRemainingPaper };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.PrinterStateInfo.State.ErrorCode = 3), LantavoTargetChangeTypes.ChangedPrinterErrorState };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.PrinterStateInfo.Folder = null), LantavoTargetChangeTypes.ChangedFolder };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.PrintServiceId = Guid.NewGuid()), LantavoTargetChangeTypes.ChangedIsAvailable };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.IsHostPrinter = false), LantavoTargetChangeTypes.ChangedHostPrinter };
            yield return new object[] { (Action<LantavoInstalledPrinter>)(p => p.Placement.MaximumWastage = 2), LantavoTargetChangeTypes.ChangedMaximumWastage };
        }

        [Theory]
        [MemberData(nameof(Changes))]
        public void ChangesNameWhatDiffersEitherWay(Action<LantavoInstalledPrinter> change, LantavoTargetChangeTypes expected)
        {
            var current = Printer(1, true);
            var other = Printer(1, true);
            change(other);

            // Comparing in both directions checks that the result does not depend on which printer
            // is the receiver.
            Assert.Equal(expected, current.ChangesBetweenPrinters(other));
            Assert.Equal(expected, other.ChangesBetweenPrinters(current));
        }

        [Fact]
        public void HostIsTheFirstClaimantAndGuestsAreAllGuests()
        {
            var guest = Printer(1, false);
            var host = Printer(2, true);
            var secondHost = Printer(3, true);
            var otherGuest = Printer(4, false);
            // The listener captures the trace warning raised when a second host is found. It is
            // removed in finally so it does not keep collecting output from later tests even if
            // the assert fails.
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            try
            {
                // OtherTarget and the guest are passed over, host is returned as the first printer
                // claiming IsHostPrinter, and secondHost only triggers the warning.
                Assert.Same(host, new ILantavoTarget[] { new OtherTarget(), guest, host, secondHost }.HostPrinter());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("More than one printer has IsHostPrinter.", writer.ToString());
            // When no printer in the list is a host, the result is null.
            Assert.Null(new ILantavoTarget[] { guest, otherGuest }.HostPrinter());
            // Guests come back in input order, with the host left out.
            Assert.Equal(new[] { guest, otherGuest }, new ILantavoTarget[] { guest, host, otherGuest }.GuestPrinter().ToArray());
        }
    }
}
