namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The counters of an Open API printer.
    /// </summary>
    public enum LantavoOpenApiCounters
    {
        CounterA
    }
}
