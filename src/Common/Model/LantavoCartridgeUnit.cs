namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The unit that colorant usage is counted in.
    /// </summary>
    public enum LantavoCartridgeUnit
    {
        Undefined
    }
}
