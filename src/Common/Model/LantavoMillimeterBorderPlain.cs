namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The borders of a printable area in millimetres, not serialized; all 0 when new.
    /// </summary>
    public class LantavoMillimeterBorderPlain
    {
        public double Left { get; set; }

        public double Right { get; set; }

        public double Top { get; set; }

        public double Bottom { get; set; }
    }
}
