namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The kinds of feeder; NotAvailable asks for any.
    /// </summary>
    public enum LantavoFeederType
    {
        NotAvailable,
        AnyFeeder,
        AnyCutSheet,
        AnyRollPaper,
        Roll
    }
}
