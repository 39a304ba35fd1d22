using System;

namespace De.Lantavo.Common
{
    /// <summary>
    /// The kinds of change found between two states of a target; several may be set at once.
    /// </summary>
    [Flags]
    public enum LantavoTargetChangeTypes
    {
        Unchanged = 0,
        ChangedMediaId = 1,
        ChangedMediaSizeOrRemainingPaper = 2,
        ChangedPrinterErrorState = 4,
        ChangedFolder = 8,
        ChangedInConfiguration = 16,
        ChangedPauseReason = 32,
        ChangedIsAvailable = 64,
        ChangedHostPrinter = 128,
        ChangedMaximumWastage = 256
    }
}
