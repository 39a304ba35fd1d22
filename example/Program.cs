/*
 * Builds two small printers in memory, prints their sizes and standard margins, compares and
 * copies them, then writes the host through DataContractSerializer and reads it back. MakePrinter
 * gives each printer one installed roll feeder with loaded media, a favourite A4 entry in the
 * catalogue, a standard margin and a maximum size. Main reads those printers through the library's
 * size, border, host and change queries. The serializer gets its known types from
 * LantavoPrinterSpecificTypesCache, so a module added to Modules can be written and read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Printer.Example
{
    /// <summary>
    /// Shows the library at work on two small installed printers.
    /// </summary>
    public static class Program
    {
        private static LantavoInstalledPrinter MakePrinter(long id, string name, bool isHost, string mediaId, double width, double height, double remaining)
        {
            // IsGuestPrinter is set as the opposite of isHost, so each printer made here is either
            // host or guest, never both.
            var printer = new LantavoInstalledPrinter { Id = id, DisplayName = name, IsHostPrinter = isHost, IsGuestPrinter = !isHost };
            var feeder = new LantavoFeeder { Index = 1, Type = LantavoFeederType.Roll };
            feeder.Installed.Installed = true;
            feeder.LoadedMedia.MediaIdBidi.MediaId = mediaId;
            // The media id doubles as the size's display name, e.g. "Glossy" at 610 x 30000 mm for
            // the host.
            feeder.LoadedMedia.MediaSize = new LantavoMediaSize { Id = 1, DisplayName = mediaId, X = width, Y = height };
            feeder.LoadedMedia.RemainingPaper.Value = remaining;
            printer.PrinterStateInfo.Feeders.Add(feeder);
            printer.PrinterStateInfo.MediaSizes.MediaSizes.Add(new LantavoMediaSize { Id = 2, DisplayName = "A4", X = 210, Y = 297, IsFavorite = true });
            // Bottom is id * 5, so the host's standard bottom margin is 5 mm and the guest's is 10
            // mm; the other three sides are the same on both.
            printer.Margins.Add(new LantavoMargin { MarginType = LantavoMarginType.Standard, Left = 3, Right = 3, Top = 5, Bottom = id * 5 });
            // The maximum width follows the loaded media width, 610 or 297; the height is fixed at
            // 50000.
            printer.MaximumSize = new LantavoMillimeterSize { X = width, Y = 50000 };
            return printer;
        }

        private static string Sizes(LantavoInstalledPrinter printer, string mediaId)
        {
            // LantavoFeederType.NotAvailable asks for any feeder type; a null mediaId asks for the
            // sizes of all loaded media.
            return string.Join(", ", printer.GetSizes(mediaId, LantavoFeederType.NotAvailable, -1).Select(s => s.DisplayName + " " + s.Width + " x " + s.Height));
        }

        public static void Main()
        {
            // The host has Glossy media 610 x 30000 mm with 80 left.
            var host = MakePrinter(1, "Roll printer", true, "Glossy", 610, 30000, 80);
            // The guest has Matte media 297 x 420 mm with 40 left.
            var guest = MakePrinter(2, "Sheet printer", false, "Matte", 297, 420, 40);
            foreach (var printer in new[] { host, guest })
            {
                var border = printer.PrinterMillimeterBorder(LantavoMarginType.Standard);
                // "Canvas" is a media id that no feeder holds, so the second size list shows what
                // the printer offers for media that is not loaded.
                Console.WriteLine("{0}: loaded sizes {1}; for unloaded media {2}; standard margins {3}/{4}/{5}/{6} mm",
                    printer, Sizes(printer, null), Sizes(printer, "Canvas"), border.Left, border.Right, border.Top, border.Bottom);
            }

            Console.WriteLine("Host printer among both: {0}", new[] { guest, host }.HostPrinter());
            Console.WriteLine("Changes from {0} to {1}: {2}", guest, host, guest.ChangesBetweenPrinters(host));
            // The first comparison is done before copying, and the one on the next line after it,
            // so the output shows the changes both before and after the copy.
            guest.CopyPropertiesFrom(host);
            Console.WriteLine("After copying {0} onto printer {1}: {2}", host, guest.Id, guest.ChangesBetweenPrinters(host));

            // Modules is a list of object, so each module type it holds must be among these known
            // types or WriteObject fails.
            var serializer = new DataContractSerializer(typeof(LantavoInstalledPrinter), LantavoPrinterSpecificTypesCache.GetKnownTypes(null));
            var stream = new MemoryStream();
            // The stacker is added just before writing, so the read-back printer is expected to
            // list one module named LantavoStacker.
            host.Modules.Add(new LantavoStacker());
            serializer.WriteObject(stream, host);
            // Rewinds the stream to its start; without this ReadObject would begin at the end of
            // what was just written.
            stream.Position = 0;
            var back = (LantavoInstalledPrinter)serializer.ReadObject(stream);
            // Index 0 is the single roll feeder that MakePrinter added.
            var media = back.PrinterStateInfo.Feeders[0].LoadedMedia;
            Console.WriteLine("Read back from {0} bytes: printer {1} '{2}', host {3}, media {4} {5} x {6} mm, {7} m left, modules: {8}",
                stream.Length, back.Id, back, back.IsHostPrinter, media.MediaIdBidi.MediaId, media.MediaSize.X, media.MediaSize.Y,
                media.RemainingPaper.Value, string.Join(", ", back.Modules.Select(m => m.GetType().Name)));
        }
    }
}
