/*
 * Extension methods for printer records. One copies an installed printer's settings onto another,
 * two compute a flag set describing how two printers or two printer states differ, and two pick
 * the host printer or the guest printers out of a target list. ChangesBetweenPrinters starts from
 * the result of ChangesBetweenPrinterStates and ORs further flags onto it. Every method first
 * checks its reference arguments and throws ArgumentNullException naming the null one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Printer
{
	/// <summary>
	/// Extension methods that copy, compare and look up printer records held as ILantavoTarget or
	/// LantavoInstalledPrinter.
	/// </summary>
	public static class LantavoPrinterRelatedExtensions
	{
		/// <summary>
		/// Copies only when source is a LantavoInstalledPrinter; any other source leaves
		/// destination untouched without error, while an installed-printer source with a
		/// destination of another type throws ArgumentException.
		/// </summary>
		public static void CopyPropertiesFrom(this ILantavoTarget destination, ILantavoTarget source)
		{
			if (source == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => source));
			}
			if (destination == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => destination));
			}

			LantavoInstalledPrinter installedPrinter = source as LantavoInstalledPrinter;
			if (installedPrinter != null)
			{
				LantavoInstalledPrinter destPrinter = destination as LantavoInstalledPrinter;
				if (destPrinter == null)
				{
					throw new ArgumentException("Incompatible target types", LantavoNewToolsPortable.GetMemberName(() => source));
				}
				destPrinter.Connections.UpdateFrom(installedPrinter.Connections);
				destPrinter.Description = installedPrinter.Description;
				destPrinter.DisplayName = installedPrinter.DisplayName;
				destPrinter.IsAvailable = installedPrinter.IsAvailable;
				destPrinter.IsInConfiguration = installedPrinter.IsInConfiguration;
				destPrinter.IsPaused = installedPrinter.IsPaused;
				destPrinter.PrintServiceId = installedPrinter.PrintServiceId;
				destPrinter.IsHostPrinter = installedPrinter.IsHostPrinter;
				destPrinter.IsGuestPrinter = installedPrinter.IsGuestPrinter;

				destPrinter.DefaultColorMediaId = installedPrinter.DefaultColorMediaId;
				destPrinter.DefaultMonoMediaId = installedPrinter.DefaultMonoMediaId;
				destPrinter.MediaTypeSlots = installedPrinter.MediaTypeSlots;

				// The state info is merged into the destination's existing object rather than
				// assigned, so the destination property keeps the same instance, in line with the
				// comment below on Placement.
				destPrinter.PrinterStateInfo.Merge(installedPrinter.PrinterStateInfo);

				// Very important - always Merge() these types of structures instead of assigning them.
				// Otherwise one exposes an active application to *asynchronous* changes that are
				// NOT signaled, e.g. the Placement structure *cannot* raise an event when the contained
				// Placement structure (zoom, tile size and so forth) is changed independently and in
				// *another thread* - the destPrinter.Placement.PlacementStructure.ZoomX setter has no clue that it
				// is called from a *DIFFERENT* thread, not registered with any event mechanism...
				// The ExitTrayConfiguration structure is another example.
				destPrinter.Placement.Merge(installedPrinter.Placement);

				destPrinter.ExitTrayConfiguration.Merge(installedPrinter.ExitTrayConfiguration);
				// Unlike the three merged structures, the remaining values are assigned directly.
				destPrinter.Margins = installedPrinter.Margins;
				destPrinter.MaximumSize = installedPrinter.MaximumSize;
				destPrinter.MinimumSize = installedPrinter.MinimumSize;
				destPrinter.Modules = installedPrinter.Modules;
				destPrinter.PrinterDescription = installedPrinter.PrinterDescription;
				destPrinter.LantavoHeader = installedPrinter.LantavoHeader;
			}
		}

		/// <summary>
		/// This method compares the current printer with another printer and then computes
		/// the differences between those.
		/// </summary>
		/// <param name="current">The current printer</param>
		/// <param name="other">The printer to compare with</param>
		/// <returns>LantavoTargetChangeTypes</returns>
		public static LantavoTargetChangeTypes ChangesBetweenPrinters(this LantavoInstalledPrinter current, LantavoInstalledPrinter other)
		{
			if (current == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => current));
			}
			if (other == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => other));
			}
			// Media, paper, error-state and folder differences come from the state comparison; the
			// checks below add printer-level flags with bitwise OR, so several changes can be
			// reported at once.
			LantavoTargetChangeTypes retVal = ChangesBetweenPrinterStates(current.PrinterStateInfo, other.PrinterStateInfo);
			if (current.IsInConfiguration != other.IsInConfiguration)
			{
				retVal = retVal | LantavoTargetChangeTypes.ChangedInConfiguration;
			}
			if (current.IsPaused != other.IsPaused)
			{
				retVal = retVal | LantavoTargetChangeTypes.ChangedPauseReason;
			}
			if (current.IsAvailable != other.IsAvailable)
			{
				retVal = retVal | LantavoTargetChangeTypes.ChangedIsAvailable;
			}
			// A differing PrintServiceId is reported under the same ChangedIsAvailable flag as a
			// change of availability.
			if (current.PrintServiceId != other.PrintServiceId)
			{
				retVal = retVal | LantavoTargetChangeTypes.ChangedIsAvailable;
			}
			if (current.IsHostPrinter != other.IsHostPrinter)
			{
				retVal = retVal | LantavoTargetChangeTypes.ChangedHostPrinter;
			}
			if (current.Placement.MaximumWastage != other.Placement.MaximumWastage)
			{
				retVal = retVal | LantavoTargetChangeTypes.ChangedMaximumWastage;
			}
			return retVal;
		}

		public static LantavoTargetChangeTypes ChangesBetweenPrinterStates(this LantavoPrinterStateInfo current, LantavoPrinterStateInfo other)
		{
			if (current == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => current));
			}
			if (other == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => other));
			}

			// Starts from Unchanged and gains one flag per differing aspect; the trace near the
			// end runs only when at least one flag was set.
			LantavoTargetChangeTypes retVal = LantavoTargetChangeTypes.Unchanged;

			// Only feeders that are installed and whose Errors value is Empty take part in the
			// comparisons, on both sides alike.
			var currInstalledFeeders = from x in current.Feeders
									   where x.Installed.Installed && x.State.Errors == LantavoFeederErrors.Empty
									   select x;
			var otherInstalledFeeders = from x in other.Feeders
										where x.Installed.Installed && x.State.Errors == LantavoFeederErrors.Empty
										select x;

			// Check if different media are loaded in the printer
			var currFeederMediaIds = currInstalledFeeders.Select(x => x.LoadedMedia.MediaIdBidi.MediaId).Distinct().ToList();
			var otherFeederMediaIds = otherInstalledFeeders.Select(x => x.LoadedMedia.MediaIdBidi.MediaId).Distinct().ToList();
			// Both lists hold distinct ids, so this is a set comparison. Except only finds ids
			// missing from other, so the count test covers ids that only other has: current {A}
			// against other {A, B} gives an empty Except but counts 1 and 2, which sets
			// ChangedMediaId, while {A, B} against {A, C} is caught by Except.
			if (currFeederMediaIds.Count != otherFeederMediaIds.Count || currFeederMediaIds.Except(otherFeederMediaIds).Any())
			{
				retVal |= LantavoTargetChangeTypes.ChangedMediaId;
			}

			// Check if different paper sizes are loaded in the printer
			var currFeederMediaSizes = currInstalledFeeders.Select(x => new Tuple<double, double, double, string, LantavoFeederErrors>(x.LoadedMedia.MediaSize.X, x.LoadedMedia.MediaSize.Y,
				x.LoadedMedia.RemainingPaper.Value, x.LoadedMedia.MediaIdBidi.MediaId, x.State.Errors)).Distinct().ToList();
			// Tuples compare by value, so Distinct and Except work on width, height, remaining
			// paper, media id and error together; a change in remaining paper alone therefore sets
			// ChangedMediaSizeOrRemainingPaper.
			var otherFeederMediaSizes = otherInstalledFeeders.Select(x => new Tuple<double, double, double, string, LantavoFeederErrors>(x.LoadedMedia.MediaSize.X, x.LoadedMedia.MediaSize.Y,
				x.LoadedMedia.RemainingPaper.Value, x.LoadedMedia.MediaIdBidi.MediaId, x.State.Errors)).Distinct().ToList();

			if (currFeederMediaSizes.Count != otherFeederMediaSizes.Count ||
				currFeederMediaSizes.Except(otherFeederMediaSizes).Any())
			{
				retVal |= LantavoTargetChangeTypes.ChangedMediaSizeOrRemainingPaper;
			}
			if (!current.State.ValueEquals(other.State))
			{
				retVal |= LantavoTargetChangeTypes.ChangedPrinterErrorState;
			}
			var currFolder = current.Folder;
			var otherFolder = other.Folder;
			// Folders differ when current has one that is not value-equal to other's, or when only
			// other has one; two null folders count as unchanged.
			if ((currFolder != null && !currFolder.ValueEquals(otherFolder)) ||
				(currFolder == null && otherFolder != null))
			{
				retVal |= LantavoTargetChangeTypes.ChangedFolder;
			}

			if (retVal != LantavoTargetChangeTypes.Unchanged)
			{
				LantavoTracer.TraceInfo("Printer state has changed. The computed changes are: {0}.", retVal);
			}

			return retVal;
		}

		public static LantavoInstalledPrinter HostPrinter(this IEnumerable<ILantavoTarget> targets)
		{
			if (targets == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => targets));
			}
			// Filters the installed printers in targets by IsHostPrinter and hands the selection
			// to SingleOrFirstOrDefault, together with a delegate whose trace message covers more
			// than one printer being flagged as host.
			return targets.OfType<LantavoInstalledPrinter>().SingleOrFirstOrDefault(p => p != null && p.IsHostPrinter, p => p.LantavoTraceThisCannotHappen("More than one printer has {0}.", () => p.IsHostPrinter));
		}

		public static IEnumerable<LantavoInstalledPrinter> GuestPrinter(this IEnumerable<ILantavoTarget> targets)
		{
			if (targets == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => targets));
			}
			// Returns a deferred LINQ query, so the guest printers are picked from targets each
			// time the result is enumerated, and changes made to targets after the call show up.
			return targets.OfType<LantavoInstalledPrinter>().Where(p => p != null && p.IsGuestPrinter);
		}
	}
}
