using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class BoolButton : UserControl
    {
        /// <summary>
        /// A preview button: its caption is shown by button1, the only child, so that
        /// Controls[0].Text sets it.
        /// </summary>
        public BoolButton()
        {
            InitializeComponent();
        }
    }
}
