using De.Lantavo.Common.Model;
using System.IO;

namespace De.Lantavo.Printer
{
    /// <summary>
    /// Interface for printer info manager.
    /// </summary>
    public interface ILantavoPrinterInfoManager
    {
        /// <summary>
        /// Deserializes input stream to <see cref="LantavoPrinterInfo"/>.
        /// </summary>
        /// <param name="fileStream">Input stream.</param>
        /// <returns>Deserialized printer info object.</returns>
        LantavoPrinterInfo DeserializeMediaInfo(Stream fileStream);
    }
}
