using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// How jobs are placed on the media.
    /// </summary>
    [DataContract]
    public class LantavoPlacement
    {
        [DataMember]
        public double MaximumWastage { get; set; }

        /// <summary>
        /// Takes the other's values into this object.
        /// </summary>
        public void Merge(LantavoPlacement other)
        {
            MaximumWastage = other.MaximumWastage;
        }
    }
}
