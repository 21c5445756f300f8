using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TextBoxInfo : UserControl
    {
        /// <summary>
        /// The text boxes are public; the host form writes the measured truck values into them.
        /// </summary>
        public TextBoxInfo()
        {
            InitializeComponent();
        }
    }
}
