using System;
using System.Collections.Generic;
using System.Linq;
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using De.Lantavo.Common.FileSystem;

namespace De.Lantavo.Printer
{
	/// <summary>
	/// The purpose of the class LantavoPrinterSpecificTypesCache is to describe a
	/// dynamic list of <see cref="System.Type"/> objects. The classes De.Lantavo.Common.Model.LantavoPrinterStatePrinterSpecificOpenApi,
	/// De.Lantavo.Common.Model.LantavoStacker, De.Lantavo.Common.Model.LantavoFolder and De.Lantavo.Common.Model.LantavoCutter from
	/// media related dlls and/or plugins may need additional <see cref="System.Type"/> objects 
	/// for successfully getting serialized as part of a printer.
	/// </summary>
	public static class LantavoPrinterSpecificTypesCache
	{
		// As of now, we know that the below types are used by some of the common printer.
		private static List<Type> _knownTypes = new List<Type>
		{
			typeof(LantavoPrinterStatePrinterSpecificOpenApi),
			typeof(LantavoStacker),
			typeof(LantavoFolder),
			typeof(LantavoCutter),
			typeof(LantavoMailboxObject),
            typeof (LantavoFileInfoBasic)
		};

		/// <summary>
		/// The method GetKnownTypes() acts as an entry point for the consumers of the class,
		/// e.g. the serialization.
		/// </summary>
		/// <param name="provider">Unused.</param>
		/// <returns>A sequence of <see cref="System.Type"/>.</returns>
		public static IEnumerable<Type> GetKnownTypes(object provider)
		{
			// Returns the live list itself, so later AddTypes calls are visible to callers that
			// kept the sequence.
			return _knownTypes;
		}

		/// <summary>
		/// The method AddTypes() extends the list <see cref="_knownTypes"/> by a arbitrary set of
		/// <see cref="System.Type"/> objects.
		/// </summary>
		/// <param name="newTypes">The new object that shall become part of the list of known types.</param>
		/// <returns>
		/// True if at least one type from <paramref name="newTypes"/> is added to <see cref="_knownTypes"/>,
		/// otherwise False.
		/// </returns>
		public static bool AddTypes(IEnumerable<Type> newTypes)
		{
			// Duplicates are skipped by type equality, so adding an already known type leaves the
			// list unchanged and the result false.
			bool anyAdded = false;
			if (newTypes == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => newTypes));
			}
			foreach (Type newType in newTypes)
			{
				// The list is shared static state and is neither locked nor copied here.
				if (!_knownTypes.Contains(newType))
				{
					_knownTypes.Add(newType);
					anyAdded = true;
				}
			}
			return anyAdded;
		}

		/// <summary>
		/// The method RemoveTypes() leaves the list <see cref="_knownTypes"/> unchanged;
		/// known types are never removed.
		/// </summary>
		/// <param name="typesToRemove">The types that were requested to be removed.</param>
		/// <returns>
		/// Always False.
		/// </returns>
		public static bool RemoveTypes(IEnumerable<Type> typesToRemove)
		{
			// The null check still runs, so a null argument throws even though nothing is ever
			// removed.
			if (typesToRemove == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => typesToRemove));
			}
			return false;
		}
	}
}
