using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The description of a printer: its state, connections, placement, margins, sizes and modules.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LantavoPrinterInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public LantavoPrinterStateInfo PrinterStateInfo { get; set; }

        [DataMember]
        public LantavoConnections Connections { get; set; }

        [DataMember]
        public LantavoPlacement Placement { get; set; }

        [DataMember]
        public LantavoExitTrayConfiguration ExitTrayConfiguration { get; set; }

        [DataMember]
        public List<LantavoMargin> Margins { get; set; }

        [DataMember]
        public LantavoMillimeterSize MaximumSize { get; set; }

        [DataMember]
        public LantavoMillimeterSize MinimumSize { get; set; }

        /// <summary>
        /// Stackers, folders, cutters and whatever plug-ins add; their types must be known types
        /// of the serializer.
        /// </summary>
        [DataMember]
        public List<object> Modules { get; set; }

        [DataMember]
        public LantavoPrinterDescription PrinterDescription { get; set; }

        [DataMember]
        public string LantavoHeader { get; set; }

        public LantavoPrinterInfo()
        {
            PrinterStateInfo = new LantavoPrinterStateInfo();
            Connections = new LantavoConnections();
            Placement = new LantavoPlacement();
            ExitTrayConfiguration = new LantavoExitTrayConfiguration();
            Margins = new List<LantavoMargin>();
            MaximumSize = new LantavoMillimeterSize();
            MinimumSize = new LantavoMillimeterSize();
            Modules = new List<object>();
            PrinterDescription = new LantavoPrinterDescription();
        }

        /// <summary>
        /// Returns the first margin of the given type, or null when the printer has none.
        /// </summary>
        public LantavoMargin PrinterMargin(LantavoMarginType marginType)
        {
            return Margins.FirstOrDefault(x => x.MarginType == marginType);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
