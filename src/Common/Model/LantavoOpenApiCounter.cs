using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// One counter of an Open API printer and the unit it counts in.
    /// </summary>
    [DataContract]
    public class LantavoOpenApiCounter
    {
        [DataMember]
        public LantavoUnitInfo UnitInfo { get; set; }

        public LantavoOpenApiCounter()
        {
            UnitInfo = new LantavoUnitInfo();
        }
    }
}
