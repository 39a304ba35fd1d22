using System;

namespace De.Lantavo.Printer.Bidi
{
    /// <summary>
    /// ILantavoBidiHandle describes the ADT of an opaque reference to a bidi connection.
    /// </summary>
    public interface ILantavoBidiHandle
    {
        /// <summary>
        /// A guid uniquely describing the connection.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// An object's descriptive name.
        /// </summary>
        string DisplayName { get; }
    }
}
