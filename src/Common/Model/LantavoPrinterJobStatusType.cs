namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The status of a print job on the printer.
    /// </summary>
    public enum LantavoPrinterJobStatusType
    {
        Undefined
    }
}
