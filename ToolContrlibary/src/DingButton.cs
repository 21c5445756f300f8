using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class DingButton : UserControl
    {
        /// <summary>
        /// The button is public with no handlers here; the host wires MouseDown and MouseUp and
        /// sets its BackColor.
        /// </summary>
        public DingButton()
        {
            InitializeComponent();
        }
    }
}
