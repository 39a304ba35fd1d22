/*
 * Models an installed printer as a serializable target that raises a change notification from each
 * setter, but only when the stored value actually changes. Target fields use the shared
 * LantavoTarget property names. Printer-specific fields use static names that the static
 * constructor fills once. Media sizes are resolved through a fallback chain: first the sizes
 * loaded in matching error-free feeders, then favourite sizes not excluded from every matching
 * feeder, then one entry built from MaximumSize. Printer data is read through PrinterStateInfo,
 * and equality and hashing rest on Id alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Printer
{
    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, so a printer reached
    /// several times in one graph is written once and referenced afterwards.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LantavoInstalledPrinter : LantavoPrinterInfo, ILantavoTarget
    {
        /// <summary>
        /// The constructor uses this as the starting value of both default media ids, meaning that
        /// no default medium is chosen yet.
        /// </summary>
        public const long InvalidTargetId = -1;

        private long _id;
        private string _displayName;
        private string _description;
        private bool _isAvailable;
        private bool _isPaused;
        private bool _isInConfiguration;
        private Guid _printServiceId;
        private bool _isHostPrinter;
        private bool _isGuestPrinter;
        private long _defaultMonoMediaId;
        private long _defaultColorMediaId;

        /// <summary>
        /// These names are assigned in the static constructor, which runs before the type is first
        /// used, so every setter below reads an assigned name.
        /// </summary>
        public static readonly string PrintServiceIdPropertyName;
        public static readonly string IsHostPrinterPropertyName;
        public static readonly string IsGuestPrinterPropertyName;
        public static readonly string DefaultMonoMediaIdPropertyName;
        public static readonly string DefaultColorMediaIdPropertyName;


        [DataMember]
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Equals and GetHashCode depend on Id, so changing it on a printer already held as
                // a dictionary key or in a hash set leaves that entry unreachable.
                if (value != _id)
                {
                    _id = value;
                    // The shared LantavoTarget names are used here, so listeners see the same
                    // property names as for other targets.
                    OnPropertyChanged(LantavoTarget.IdPropertyName);
                }
            }
        }

        [DataMember]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                // The static string.Equals compares ordinally and accepts nulls, so setting null
                // over null or an identical text raises nothing.
                if (!string.Equals(_displayName, value))
                {
                    _displayName = value;
                    OnPropertyChanged(LantavoTarget.DisplayNamePropertyName);
                }
            }
        }

        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (!string.Equals(_description, value))
                {
                    _description = value;
                    OnPropertyChanged(LantavoTarget.DescriptionPropertyName);
                }
            }
        }

        [DataMember]
        public bool IsAvailable
        {
            get
            {
                return _isAvailable;
            }
            set
            {
                if (value != _isAvailable)
                {
                    _isAvailable = value;
                    OnPropertyChanged(LantavoTarget.IsAvailablePropertyName);
                }
            }
        }

        [DataMember]
        public bool IsPaused
        {
            get
            {
                return _isPaused;
            }
            set
            {
                if (value != _isPaused)
                {
                    _isPaused = value;
                    OnPropertyChanged(LantavoTarget.IsPausedPropertyName);
                }
            }
        }

        [DataMember]
        public bool IsInConfiguration
        {
            get
            {
                return _isInConfiguration;
            }
            set
            {
                if (value != _isInConfiguration)
                {
                    _isInConfiguration = value;
                    OnPropertyChanged(LantavoTarget.IsInConfigurationPropertyName);
                }
            }
        }

        [DataMember]
        public Guid PrintServiceId
        {
            get
            {
                return _printServiceId;
            }
            set
            {
                // An unchanged Guid is ignored like the other setters, so listeners hear only real
                // changes.
                if (_printServiceId != value)
                {
                    _printServiceId = value;
                    OnPropertyChanged(PrintServiceIdPropertyName);
                }
            }
        }

        [DataMember]
        public bool IsHostPrinter
        {
            get
            {
                return _isHostPrinter;
            }
            set
            {
                if (_isHostPrinter != value)
                {
                    _isHostPrinter = value;
                    OnPropertyChanged(IsHostPrinterPropertyName);
                }
            }
        }

        [DataMember]
        public bool IsGuestPrinter
        {
            get
            {
                return _isGuestPrinter;
            }
            set
            {
                if (_isGuestPrinter != value)
                {
                    _isGuestPrinter = value;
                    OnPropertyChanged(IsGuestPrinterPropertyName);
                }
            }
        }

        [DataMember]
        public long DefaultMonoMediaId
        {
            get { return _defaultMonoMediaId; }
            set
            {
                // Same change-only rule as the other setters, written as an early return.
                if (_defaultMonoMediaId == value) return;
                _defaultMonoMediaId = value;
                OnPropertyChanged(DefaultMonoMediaIdPropertyName);
            }
        }

        [DataMember]
        public long DefaultColorMediaId
        {
            get { return _defaultColorMediaId; }
            set
            {
                if (_defaultColorMediaId == value) return;
                _defaultColorMediaId = value;
                OnPropertyChanged(DefaultColorMediaIdPropertyName);
            }
        }

        public bool IsMetric
        {
            get
            {
                // This is false whenever the OpenApi printer-specific data is missing, because
                // GetUnitSystem then reports NotAvailable rather than Metric.
                return GetUnitSystem() == LantavoUnitSystem.Metric;
            }
        }


        [DataMember]
        public LantavoMediaTypeSlots MediaTypeSlots { get; set; }

        public IEnumerable<LantavoMediaTypeSlot> AvailableMediaTypeSlots
        {
            get
            {
                // A missing slot collection yields an empty list, so callers can enumerate without
                // a null check.
                if (MediaTypeSlots == null) return new List<LantavoMediaTypeSlot>();

                //when a maxAdjustment is present we need to filter
                if(PrinterStateInfo.PrinterSpecific != null && PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi != null)
                {
                    // Only slots numbered up to the reported maximum adjustment are kept; with a
                    // maximum of 3, slots 1, 2 and 3 pass and slot 4 is dropped. The Where is
                    // lazy, so it reads the maximum when the result is enumerated, not when the
                    // property is read.
                    return MediaTypeSlots.Entry.Where(x => x.SlotNumber <= PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Status.MaximumMediaAdjustment);
                }
                return MediaTypeSlots.Entry;
            }
        }

        /// <summary>
        /// A new printer starts as a guest and not a host, with an empty print service id and no
        /// default mono or colour media.
        /// </summary>
        public LantavoInstalledPrinter()
        {
            _printServiceId = Guid.Empty;
            _isHostPrinter = false;
            _isGuestPrinter = true;
            _defaultMonoMediaId = InvalidTargetId;
            _defaultColorMediaId = InvalidTargetId;
        }

        public LantavoMillimeterBorderPlain PrinterMillimeterBorder(LantavoMarginType marginType)
        {
            // The four sides are copied from the margin that PrinterMargin returns for the
            // requested margin type.
            var lantavoMargin = PrinterMargin(marginType);
            var result = new LantavoMillimeterBorderPlain();
            // Without a margin every border value keeps the default of a new
            // LantavoMillimeterBorderPlain.
            if (lantavoMargin != null)
            {
                result.Left = lantavoMargin.Left;
                result.Right = lantavoMargin.Right;
                result.Top = lantavoMargin.Top;
                result.Bottom = lantavoMargin.Bottom;
            }

            return result;
        }

        public LantavoMillimeterSizePlain GetMaximumSize(string mediaIdentifier)
        {
            var result = new LantavoMillimeterSizePlain();
            // An empty media identifier, NotAvailable and -1 switch off every filter, so sizes
            // from all feeders and favourites are considered.
            var sizes = GetSizes(mediaIdentifier, LantavoFeederType.NotAvailable, -1);
            foreach (var size in sizes)
            {
                // The size with the largest width wins and brings its own height along; on equal
                // widths the first one stays. For 210x297 followed by 297x420, the result is
                // 297x420.
                if (size.Width > result.Width)
                {
                    result.Width = size.Width;
                    result.Height = size.Height;
                }
            }

            // If the collected result fails IsGreaterEqualZero, the printer's MaximumSize replaces
            // it.
            if(!result.IsGreaterEqualZero)
            {
                result.Width = MaximumSize.X;
                result.Height = MaximumSize.Y;
            }
            return result;
        }

        public IEnumerable<LantavoMillimeterSizePlain> GetSizes(string mediaIdentifier, LantavoFeederType feederType, int mediaSizeId)
        {
            // Each step returns null instead of an empty list when it finds nothing; that null is
            // what moves the search on to the next step.
            IEnumerable<LantavoMillimeterSizePlain> sizes = GetAvailableSizes(mediaIdentifier, feederType, mediaSizeId);
            if (sizes == null)
            {
                sizes = GetPossibleSizes(feederType, mediaSizeId);
            }

            // The last step always returns one entry, so GetSizes itself never returns null.
            if (sizes == null)
            {
                // Fall back to maximum print sizes
                sizes = GetMaximumSizes();
            }

            return sizes;
        }

        public IEnumerable<LantavoMillimeterSizePlain> GetAvailableSizes(string mediaIdentifier, LantavoFeederType feederType, int mediaSizeId)
        {
            var allKnownSizes = new List<LantavoMillimeterSizePlain>();
            // A feeder counts only if it is installed, matches the feeder type (NotAvailable
            // matches any), holds the requested media (a blank identifier matches any) and reports
            // no errors. Unlike in GetPossibleSizes, AnyFeeder is compared with x.Type as an
            // ordinary value here.
            foreach (var feeder in PrinterStateInfo.Feeders.Where(x =>
                x.Installed.Installed
                && (feederType == LantavoFeederType.NotAvailable || x.Type == feederType)
                && (string.IsNullOrWhiteSpace(mediaIdentifier) || mediaIdentifier == x.LoadedMedia.MediaIdBidi.MediaId)
                && x.State.Errors == LantavoFeederErrors.None)) // Only use available feeders
            {
                // Available sizes for  "any feeder"
                // Available sizes for any other special feeder

                var loadedInFeeder = feeder.LoadedMedia.MediaSize;
                // With a concrete feeder type and a non-negative size id, only feeders whose
                // loaded size has that id contribute; with NotAvailable the size id is ignored.
                if (feederType != LantavoFeederType.NotAvailable && mediaSizeId >= 0 && (mediaSizeId != loadedInFeeder.Id)) continue; // skip invalid sizes

                // A loaded size with a zero or negative side is left out.
                if (loadedInFeeder.X > 0 && loadedInFeeder.Y > 0)
                {
                    var lantavoSize = new LantavoMillimeterSizePlain(loadedInFeeder.X, loadedInFeeder.Y, loadedInFeeder.Id, loadedInFeeder.DisplayName);
                    allKnownSizes.Add(lantavoSize);
                }
            }

            // return null, if no values are available

            if (!allKnownSizes.Any())
            {
                // Null, not an empty list, so GetSizes falls through to the favourite sizes.
                return null;
            }

            // return available sizes
            return allKnownSizes;
        }

        public IEnumerable<LantavoMillimeterSizePlain> GetPossibleSizes(LantavoFeederType feederType, int mediaSizeId)
        {
            var result = new List<LantavoMillimeterSizePlain>();
            // Types other than cut sheet and roll map to NotAvailable, so AnyFeeder with a given
            // size id only matches favourites whose CutType is NotAvailable.
            var mediaCutType = FeederTypeToMediaCutType(feederType);

            // Only favourite sizes are candidates. With NotAvailable both the id and cut type
            // filters are skipped, and a negative size id skips the id filter.
            var preferredSizes = PrinterStateInfo.MediaSizes.MediaSizes.Where(x =>
                x.IsFavorite
                && (feederType == LantavoFeederType.NotAvailable || mediaSizeId < 0 || x.Id == mediaSizeId)
                && (feederType == LantavoFeederType.NotAvailable || x.CutType == mediaCutType));

            // NotAvailable and AnyFeeder both match every installed feeder; feeder errors are not
            // checked in this step. The query is lazy and is evaluated again on each Any, Count
            // and foreach.
            var installedSpecialFeeders = PrinterStateInfo.Feeders.Where(x =>
                x.Installed.Installed
                && (feederType == LantavoFeederType.NotAvailable || feederType == LantavoFeederType.AnyFeeder || x.Type == feederType));

            // Without a matching installed feeder, no size is added and the method returns null.
            if (installedSpecialFeeders.Any())
            {
                foreach (var preferredSize in preferredSizes)
                {
                    int excludedCount = 0;
                    foreach (var feeder in installedSpecialFeeders)
                    {
                        if (feeder != null && preferredSize.ExcludedFeeders.Any(x => x == feeder.Index))
                        {
                            excludedCount++;
                        }
                    }
                    // A size is dropped only when every matching feeder's Index appears in its
                    // ExcludedFeeders. With feeders 1 and 2, excluding [1] gives 1 against 2 and
                    // keeps the size, while excluding [1, 2] gives 2 against 2 and drops it.
                    if (excludedCount != installedSpecialFeeders.Count())
                    {
                        result.Add(new LantavoMillimeterSizePlain(preferredSize.X, preferredSize.Y, preferredSize.Id, preferredSize.DisplayName));
                    }
                }
            }

            if (!result.Any())
            {
                return null;
            }

            return result;
        }


        /// <summary>
        /// The fallback entry carries only the MaximumSize dimensions, with no id or display name.
        /// </summary>
        private IEnumerable<LantavoMillimeterSizePlain> GetMaximumSizes()
        {
            return new List<LantavoMillimeterSizePlain>
            {
                new LantavoMillimeterSizePlain(MaximumSize.X, MaximumSize.Y)
            };
        }

        public IEnumerable<LantavoColorantColor> PossibleMonochromePlaneColorants
        {
            get
            {
                // Mono is always offered; Black is added only for a host printer whose description
                // reports colour support.
                var result = new List<LantavoColorantColor> { LantavoColorantColor.Mono };
                if (IsHostPrinter && PrinterDescription.SupportsColor)
                {
                    result.Add(LantavoColorantColor.Black);
                }
                return result;
            }
        }

        public override string ToString()
        {
            // This returns DisplayName unchanged, so it is null when no display name is set.
            return DisplayName;
        }

        public override bool Equals(object obj)
        {
            var other = obj as LantavoInstalledPrinter;
            if (other != null)
            {
                // Any two installed printers with the same Id are equal, whatever their other
                // fields hold; other objects fall back to the base comparison.
                return Id == other.Id;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashing on Id alone keeps equal printers in the same hash bucket, matching Equals.
            return Id.GetHashCode();
        }

        private LantavoUnitSystem GetUnitSystem()
        {
            var unitSystem = LantavoUnitSystem.NotAvailable;
            if (PrinterStateInfo.PrinterSpecific != null && PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi != null)
            {
                // The unit system comes only from CounterA's unit info in the OpenApi
                // printer-specific state.
                unitSystem = PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Counter.CounterA.UnitInfo.UnitSystem;
            }
            return unitSystem;
        }

        private static LantavoMediaCutType FeederTypeToMediaCutType(LantavoFeederType feederType)
        {
            // Both AnyRollPaper and Roll map to roll paper; every other feeder type maps to
            // NotAvailable.
            switch (feederType)
            {
                case LantavoFeederType.AnyCutSheet:
                    return LantavoMediaCutType.CutSheet;
                case LantavoFeederType.AnyRollPaper:
                case LantavoFeederType.Roll:
                    return LantavoMediaCutType.RollPaper;
                default:
                    return LantavoMediaCutType.NotAvailable;
            }
        }

        static LantavoInstalledPrinter()
        {
            // Each name is taken from an expression that selects the matching property, instead of
            // a hand-written string.
            PrintServiceIdPropertyName = LantavoNewToolsPortable.GetMemberName<LantavoInstalledPrinter, Guid>(x => x.PrintServiceId);
            IsHostPrinterPropertyName = LantavoNewToolsPortable.GetMemberName<LantavoInstalledPrinter, bool>(x => x.IsHostPrinter);
            IsGuestPrinterPropertyName = LantavoNewToolsPortable.GetMemberName<LantavoInstalledPrinter, bool>(x => x.IsGuestPrinter);
            DefaultMonoMediaIdPropertyName = LantavoNewToolsPortable.GetMemberName<LantavoInstalledPrinter, long>(x => x.DefaultMonoMediaId);
            DefaultColorMediaIdPropertyName = LantavoNewToolsPortable.GetMemberName<LantavoInstalledPrinter, long>(x => x.DefaultColorMediaId);
        }
    }
}
