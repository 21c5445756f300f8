/*
 * Shows eight public labels for order and weight details; the designer hooks Load to an empty
 * handler.
 */
using System;
using System.Windows.Forms;

namespace ToolContrlibary
{
    public partial class TwoOrderInfo : UserControl
    {
        public TwoOrderInfo()
        {
            InitializeComponent();
        }

        private void TwoOrderInfo_Load(object sender, EventArgs e)
        {
        }
    }
}
