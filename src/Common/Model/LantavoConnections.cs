using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The printer's connection addresses.
    /// </summary>
    [CollectionDataContract]
    public class LantavoConnections : List<string>
    {
        /// <summary>
        /// Replaces the entries with the other's, keeping this list.
        /// </summary>
        public void UpdateFrom(LantavoConnections other)
        {
            Clear();
            AddRange(other);
        }
    }
}
