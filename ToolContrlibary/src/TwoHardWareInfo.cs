/*
 * Panel of thirteen public status labels laid out by the designer; nothing here changes their
 * text.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TwoHardWareInfo : UserControl
    {
        public TwoHardWareInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer attaches this to Load; its body is empty.
        /// </summary>
        private void TwoHardWareInfo_Load(object sender, EventArgs e)
        {
        }
    }
}
