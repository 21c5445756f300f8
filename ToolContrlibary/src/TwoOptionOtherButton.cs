/*
 * Holds four public designer-built buttons; no click handlers are attached in this class.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TwoOptionOtherButton : UserControl
    {
        public TwoOptionOtherButton()
        {
            InitializeComponent();
        }
    }
}
