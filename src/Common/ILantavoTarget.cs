namespace De.Lantavo.Common
{
    /// <summary>
    /// A target that jobs can be sent to, such as an installed printer.
    /// </summary>
    public interface ILantavoTarget
    {
        long Id { get; }

        string DisplayName { get; }

        string Description { get; }

        bool IsAvailable { get; }

        bool IsPaused { get; }

        bool IsInConfiguration { get; }
    }
}
