namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// A size in millimetres with its id and name, not serialized. -1 stands for no size or no id.
    /// </summary>
    public class LantavoMillimeterSizePlain
    {
        public LantavoMillimeterSizePlain()
            : this(-1, -1)
        {
        }

        public LantavoMillimeterSizePlain(double width, double height)
            : this(width, height, -1, null)
        {
        }

        public LantavoMillimeterSizePlain(double width, double height, int id, string displayName)
        {
            Width = width;
            Height = height;
            Id = id;
            DisplayName = displayName;
        }

        public double Width { get; set; }

        public double Height { get; set; }

        public int Id { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// True when both Width and Height are zero or more.
        /// </summary>
        public bool IsGreaterEqualZero
        {
            get
            {
                return Width >= 0 && Height >= 0;
            }
        }
    }
}
