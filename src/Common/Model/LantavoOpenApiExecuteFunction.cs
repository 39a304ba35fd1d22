namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The functions an Open API printer can execute.
    /// </summary>
    public enum LantavoOpenApiExecuteFunction
    {
        SetInkLow
    }
}
