using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The information on a media, as media libraries hand it on.
    /// </summary>
    [DataContract]
    public class LantavoMediaInfo
    {
    }
}
