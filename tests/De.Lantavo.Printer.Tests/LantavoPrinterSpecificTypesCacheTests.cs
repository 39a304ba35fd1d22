/*
 * Round-trips an installed printer through DataContractSerializer using the known types from
 * LantavoPrinterSpecificTypesCache, and checks that types can be added to that cache at run time.
 * PlugInModule is a data contract type that the cache does not know until the test adds it; after
 * that, a printer holding one serializes and reads back.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using De.Lantavo.Common.Model;
using Xunit;

namespace De.Lantavo.Printer.Tests
{
    public class LantavoPrinterSpecificTypesCacheTests
    {
        [DataContract]
        public class PlugInModule
        {
            [DataMember]
            public string Name { get; set; }
        }

        private static LantavoInstalledPrinter RoundTrip(LantavoInstalledPrinter printer)
        {
            // Module objects are written with their runtime types, which the serializer accepts
            // only when they are listed as known types.
            var serializer = new DataContractSerializer(typeof(LantavoInstalledPrinter), LantavoPrinterSpecificTypesCache.GetKnownTypes(null));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, printer);
            // The stream is rewound so ReadObject starts at the written data.
            stream.Position = 0;
            return (LantavoInstalledPrinter)serializer.ReadObject(stream);
        }

        [Fact]
        public void PrinterWithModulesRoundTripsAndAddedTypesJoin()
        {
            var printer = new LantavoInstalledPrinter { Id = 5, DisplayName = "P5", IsHostPrinter = true };
            printer.PrinterStateInfo.Feeders.Add(LantavoInstalledPrinterTests.Feeder(1, "M1", 210, 297));
            printer.Modules.Add(new LantavoStacker());

            var back = RoundTrip(printer);
            Assert.Equal(5, back.Id);
            Assert.Equal("P5", back.DisplayName);
            Assert.True(back.IsHostPrinter);
            Assert.Equal("M1", back.PrinterStateInfo.Feeders[0].LoadedMedia.MediaIdBidi.MediaId);
            Assert.Equal(297, back.PrinterStateInfo.Feeders[0].LoadedMedia.MediaSize.Y);
            Assert.IsType<LantavoStacker>(Assert.Single(back.Modules));

            // The first add reports true; adding the same type again reports false, since the
            // cache keeps it across calls.
            Assert.True(LantavoPrinterSpecificTypesCache.AddTypes(new[] { typeof(PlugInModule) }));
            Assert.False(LantavoPrinterSpecificTypesCache.AddTypes(new[] { typeof(PlugInModule) }));
            printer.Modules.Add(new PlugInModule { Name = "cutter 2" });
            // The index is 1 because the stacker added earlier sits at 0.
            Assert.Equal("cutter 2", ((PlugInModule)RoundTrip(printer).Modules[1]).Name);

            // Removing LantavoStacker reports false and leaves it among the known types.
            Assert.False(LantavoPrinterSpecificTypesCache.RemoveTypes(new[] { typeof(LantavoStacker) }));
            Assert.Contains(typeof(LantavoStacker), LantavoPrinterSpecificTypesCache.GetKnownTypes(null));
            Assert.Throws<ArgumentNullException>(() => LantavoPrinterSpecificTypesCache.AddTypes(null));
            Assert.Throws<ArgumentNullException>(() => LantavoPrinterSpecificTypesCache.RemoveTypes(null));
        }
    }
}
