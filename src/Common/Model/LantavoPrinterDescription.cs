using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// What the printer can do.
    /// </summary>
    [DataContract]
    public class LantavoPrinterDescription
    {
        [DataMember]
        public bool SupportsColor { get; set; }
    }
}
