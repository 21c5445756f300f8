using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TwoPlcInfo : UserControl
    {
        /// <summary>
        /// Each label is named after the PLC point it shows; the host keeps its Text as the caption
        /// and appends the point's value.
        /// </summary>
        public TwoPlcInfo()
        {
            InitializeComponent();
        }
    }
}
