using System.Collections.Generic;
using De.Lantavo.Common.Model;
using System.IO;

namespace De.Lantavo.Printer
{
	/// <summary>
	/// Interface for Media handling independent from PrinterPlugIns
	/// </summary>
	public interface ILantavoPrinterMediaManager
	{
		/// <summary>
		/// Returns the known Type(s) of the LantavoMediaManager
		/// </summary>
		/// <returns></returns>
		IEnumerable<System.Type> RetrieveKnownTypes();

		/// <summary>Serializes <see cref="LantavoMediaInfo"/> to string.</summary>
		/// <param name="mediaInfo">The media Information</param>
		string SerializeMediaInfo(LantavoMediaInfo mediaInfo);

		/// <summary>Deserializes input stream to <see cref="LantavoMediaInfo"/>.</summary>
		LantavoMediaInfo DeserializeMediaInfo(Stream stream);

		/// <summary>
		/// Method parses the resource related file with the provided media information.
		/// </summary>
		/// <param name="mediaInfoPath">Resource information such as media, printMode, and printModeVersion.</param>
		/// <param name="resourcePath">Path to directory with .adtl files.</param>
		/// <returns>String, which will provide the status message.</returns>
		string ParseMedia(LantavoMediaPrintModeVersionPath mediaInfoPath, string resourcePath);

		/// <summary>
		/// Method to create object <see cref="LantavoMediaPrintModeVersionPath"/>.
		/// </summary>
		/// <param name="media">The medias from the media controller.</param>
		/// <param name="printModeId">The user selected PrintMode.</param>
		/// <param name="printModeVersionId">The user selected PrintMode version.</param>
		/// <returns>The Media,PrintMode and PrintMode version information</returns>
		LantavoMediaPrintModeVersionPath CreateMediaPrintModeVersionPath(LantavoMediaInfo media, int printModeId, int printModeVersionId);
	}
}
