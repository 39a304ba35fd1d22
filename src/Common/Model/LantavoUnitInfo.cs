using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The unit system a printer counts in.
    /// </summary>
    [DataContract]
    public class LantavoUnitInfo
    {
        [DataMember]
        public LantavoUnitSystem UnitSystem { get; set; }
    }
}
