/*
 * User control built entirely by InitializeComponent; its buttons get no click handlers here.
 */
using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TwoFastOption : UserControl
    {
        public TwoFastOption()
        {
            InitializeComponent();
        }
    }
}
