using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A mailbox module of the printer.
    /// </summary>
    [DataContract]
    public class LantavoMailboxObject
    {
    }
}
