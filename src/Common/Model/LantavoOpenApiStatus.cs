using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The status an Open API printer reports.
    /// </summary>
    [DataContract]
    public class LantavoOpenApiStatus
    {
        /// <summary>
        /// The highest media type slot number the printer can use.
        /// </summary>
        [DataMember]
        public int MaximumMediaAdjustment { get; set; }
    }
}
