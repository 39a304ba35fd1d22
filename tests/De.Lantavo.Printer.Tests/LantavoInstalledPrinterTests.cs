/*
 * xUnit tests of LantavoInstalledPrinter. Feeder and Printer build installed roll feeders and a
 * printer with a maximum size of 1000 x 2000 mm, and Sizes turns size lists into short strings to
 * compare. The tests cover change notifications and equality by Id, where sizes come from
 * (feeders, then favourites, then maximum size), margin borders, Open API slot limits and units,
 * and the monochrome colorants.
 */
using System.Collections.Generic;
using System.Linq;
using De.Lantavo.Common.Model;
using Xunit;

namespace De.Lantavo.Printer.Tests
{
    public class LantavoInstalledPrinterTests
    {
        internal static LantavoFeeder Feeder(int index, string mediaId, double x, double y)
        {
            // Each feeder is installed, of Roll type, free of errors by default and has 50
            // remaining; its size Id equals its index.
            var feeder = new LantavoFeeder { Index = index, Type = LantavoFeederType.Roll };
            feeder.Installed.Installed = true;
            feeder.LoadedMedia.MediaIdBidi.MediaId = mediaId;
            feeder.LoadedMedia.MediaSize = new LantavoMediaSize { Id = index, X = x, Y = y };
            feeder.LoadedMedia.RemainingPaper.Value = 50;
            return feeder;
        }

        private static LantavoInstalledPrinter Printer(params LantavoFeeder[] feeders)
        {
            var printer = new LantavoInstalledPrinter();
            printer.PrinterStateInfo.Feeders.AddRange(feeders);
            // 1000 x 2000 is the fallback size that the last case of the size test expects when no
            // feeder gives a size.
            printer.MaximumSize = new LantavoMillimeterSize { X = 1000, Y = 2000 };
            return printer;
        }

        private static string Sizes(IEnumerable<LantavoMillimeterSizePlain> sizes)
        {
            // Gives strings such as "210x297 100x150".
            return string.Join(" ", sizes.Select(s => s.Width + "x" + s.Height));
        }

        [Fact]
        public void SettersNotifyOnceOnChangeAndIdDecidesEquality()
        {
            var printer = new LantavoInstalledPrinter();
            var names = new List<string>();
            printer.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            printer.DisplayName = "P1";
            // Each value is set twice, but the expected list holds each name once, so setting an
            // unchanged value must not raise PropertyChanged.
            printer.DisplayName = "P1";
            printer.IsHostPrinter = true;
            printer.IsHostPrinter = true;

            Assert.Equal(new[] { "DisplayName", "IsHostPrinter" }, names);
            // These count as equal despite different display names, because equality goes by Id
            // alone.
            Assert.Equal(new LantavoInstalledPrinter { Id = 7 }, new LantavoInstalledPrinter { Id = 7, DisplayName = "other" });
            Assert.NotEqual(new LantavoInstalledPrinter { Id = 7 }, new LantavoInstalledPrinter { Id = 8 });
        }

        [Fact]
        public void SizesComeFromUsableFeedersThenFavouritesThenMaximumSize()
        {
            var jammed = Feeder(2, "M1", 300, 400);
            jammed.State.Errors = LantavoFeederErrors.PaperJam;
            var notInstalled = Feeder(3, "M1", 500, 600);
            notInstalled.Installed.Installed = false;
            // The jam rules out feeder 2 and the missing install rules out feeder 3. For "M1" only
            // feeder 1's 210x297 is left, and for null media feeder 4's 100x150 is added.
            var loaded = Printer(Feeder(1, "M1", 210, 297), jammed, notInstalled, Feeder(4, "M2", 100, 150));
            Assert.Equal("210x297", Sizes(loaded.GetSizes("M1", LantavoFeederType.NotAvailable, -1)));
            Assert.Equal("210x297 100x150", Sizes(loaded.GetSizes(null, LantavoFeederType.NotAvailable, -1)));
            // The expected 210 comes from a usable feeder, not from the 1000 of MaximumSize or the
            // 500 of the uninstalled feeder.
            Assert.Equal(210, loaded.GetMaximumSize(null).Width);

            // Loaded sizes of 0 x 0 give no usable feeder size, so the catalogue is used instead.
            var empty = Printer(Feeder(1, "M1", 0, 0), Feeder(2, "M1", 0, 0));
            var catalogue = empty.PrinterStateInfo.MediaSizes.MediaSizes;
            // Size 1 excludes only feeder 1, so feeder 2 can still take it. Size 2 excludes both
            // feeders, and size 3 is not a favourite, so only 420x594 is expected.
            catalogue.Add(new LantavoMediaSize { Id = 1, X = 420, Y = 594, IsFavorite = true, ExcludedFeeders = { 1 } });
            catalogue.Add(new LantavoMediaSize { Id = 2, X = 297, Y = 420, IsFavorite = true, ExcludedFeeders = { 1, 2 } });
            catalogue.Add(new LantavoMediaSize { Id = 3, X = 800, Y = 900 });
            Assert.Equal("420x594", Sizes(empty.GetSizes("M1", LantavoFeederType.NotAvailable, -1)));

            var none = Printer();
            // With no feeders at all, the printer's MaximumSize is expected as the only size.
            Assert.Equal("1000x2000", Sizes(none.GetSizes(null, LantavoFeederType.NotAvailable, -1)));
            var maximum = none.GetMaximumSize(null);
            Assert.Equal(1000, maximum.Width);
            Assert.Equal(2000, maximum.Height);
        }

        [Fact]
        public void BorderIsTheMarginOfTheAskedTypeOrZero()
        {
            var printer = Printer();
            printer.Margins.Add(new LantavoMargin { MarginType = LantavoMarginType.Standard, Left = 1, Right = 2, Top = 3, Bottom = 4 });

            var standard = printer.PrinterMillimeterBorder(LantavoMarginType.Standard);
            Assert.Equal(new double[] { 1, 2, 3, 4 }, new[] { standard.Left, standard.Right, standard.Top, standard.Bottom });
            // There is no Borderless margin, so all four sides are expected to be 0.
            var borderless = printer.PrinterMillimeterBorder(LantavoMarginType.Borderless);
            Assert.Equal(new double[] { 0, 0, 0, 0 }, new[] { borderless.Left, borderless.Right, borderless.Top, borderless.Bottom });
        }

        /// <summary>
        /// Without Open API data all three slots are listed. MaximumMediaAdjustment 2 cuts the list
        /// to slots 1 and 2, and IsMetric holds only for the Metric unit system.
        /// </summary>
        [Theory]
        [InlineData(false, LantavoUnitSystem.Metric, "1 2 3", false)]
        [InlineData(true, LantavoUnitSystem.Metric, "1 2", true)]
        [InlineData(true, LantavoUnitSystem.NotAvailable, "1 2", false)]
        public void OpenApiDataLimitsSlotsAndGivesTheUnits(bool openApi, LantavoUnitSystem unitSystem, string slots, bool isMetric)
        {
            var printer = Printer();
            printer.MediaTypeSlots = new LantavoMediaTypeSlots();
            printer.MediaTypeSlots.Entry.AddRange(new[] { 1, 2, 3 }.Select(n => new LantavoMediaTypeSlot { SlotNumber = n }));
            if (openApi)
            {
                var data = new LantavoPrinterStatePrinterSpecificOpenApi();
                data.Status.MaximumMediaAdjustment = 2;
                data.Counter.CounterA.UnitInfo.UnitSystem = unitSystem;
                printer.PrinterStateInfo.PrinterSpecific = new LantavoPrinterStatePrinterSpecific { PrinterStatePrinterSpecificOpenApi = data };
            }

            Assert.Equal(slots, string.Join(" ", printer.AvailableMediaTypeSlots.Select(s => s.SlotNumber)));
            Assert.Equal(isMetric, printer.IsMetric);
        }

        [Fact]
        public void BlackIsAMonochromePlaneOnlyForAColourHost()
        {
            var printer = Printer();
            printer.PrinterDescription.SupportsColor = true;
            // A colour printer that is not the host offers only Mono.
            Assert.Equal(new[] { LantavoColorantColor.Mono }, printer.PossibleMonochromePlaneColorants);

            // Making the printer the host adds Black as a monochrome plane.
            printer.IsHostPrinter = true;
            Assert.Equal(new[] { LantavoColorantColor.Mono, LantavoColorantColor.Black }, printer.PossibleMonochromePlaneColorants);
        }
    }
}
