using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A cutter module of the printer.
    /// </summary>
    [DataContract]
    public class LantavoCutter
    {
    }
}
