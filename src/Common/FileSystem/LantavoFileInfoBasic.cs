using System.Runtime.Serialization;

namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Basic information on a file, carried in a printer's modules.
    /// </summary>
    [DataContract]
    public class LantavoFileInfoBasic
    {
    }
}
