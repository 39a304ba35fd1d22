using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A media with the print mode and print mode version chosen for it.
    /// </summary>
    [DataContract]
    public class LantavoMediaPrintModeVersionPath
    {
    }
}
