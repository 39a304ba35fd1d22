namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The kinds of margin a printer has.
    /// </summary>
    public enum LantavoMarginType
    {
        Standard,
        Borderless
    }
}
