using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A stacker module of the printer.
    /// </summary>
    [DataContract]
    public class LantavoStacker
    {
    }
}
