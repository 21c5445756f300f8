using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class Option : UserControl
    {
        /// <summary>
        /// The settings pages of SysOption. Controls are public with no handlers here; SysOption
        /// wires them and its helpers find them by Name among each TabPage's Controls.
        /// </summary>
        public Option()
        {
            InitializeComponent();
        }
    }
}
