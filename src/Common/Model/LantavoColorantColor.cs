namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The colorants a printer prints with.
    /// </summary>
    public enum LantavoColorantColor
    {
        Mono,
        Black
    }
}
