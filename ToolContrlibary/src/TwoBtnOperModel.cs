/*
 * Shows two public buttons, auto and manual, with no click handlers attached here.
 */
using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TwoBtnOperModel : UserControl
    {
        public TwoBtnOperModel()
        {
            InitializeComponent();
        }
    }
}
