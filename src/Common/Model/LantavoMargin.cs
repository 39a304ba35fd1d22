using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The unprintable borders of one margin type, in millimetres.
    /// </summary>
    [DataContract]
    public class LantavoMargin
    {
        [DataMember]
        public LantavoMarginType MarginType { get; set; }

        [DataMember]
        public double Left { get; set; }

        [DataMember]
        public double Right { get; set; }

        [DataMember]
        public double Top { get; set; }

        [DataMember]
        public double Bottom { get; set; }
    }
}
