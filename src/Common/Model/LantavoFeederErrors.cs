using System;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The errors a feeder reports. None and Empty both mean no error.
    /// </summary>
    [Flags]
    public enum LantavoFeederErrors
    {
        None = 0,
        Empty = None,
        PaperJam = 1
    }
}
