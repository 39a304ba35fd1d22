namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Whether a media comes as cut sheets or on a roll.
    /// </summary>
    public enum LantavoMediaCutType
    {
        NotAvailable,
        CutSheet,
        RollPaper
    }
}
