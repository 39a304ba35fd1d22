namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The unit system a printer counts in.
    /// </summary>
    public enum LantavoUnitSystem
    {
        NotAvailable,
        Metric
    }
}
