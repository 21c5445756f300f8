/*
 * WinForms helpers for status displays: one keeps a ListBox item height equal to its font height,
 * and the others colour status text green or red depending on the keywords it contains.
 * WindowColorFont belongs in a DrawItem handler of a ListBox set to an owner-draw mode, and it
 * paints only the item text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutoControl
{
    public static class UiHelper
    {
        /// <summary>
        /// wf在resize时，允许自由resize列宽度
        /// </summary>
        public static void AutoResizeColumnWidth(ListBox listView, Control control = null)
        {
            // ItemHeight is set only when the list already has items, so an empty list keeps its
            // current height until the next resize or call.
            Action<ListBox> autosize = delegate (ListBox lv)
            {
                if (lv.Items.Count != 0)
                {
                    lv.ItemHeight = lv.Font.Height;
                }
            };
            if (control != null)
            {
                // Each call adds another SizeChanged handler, so calling this twice for the same
                // control runs the resize logic twice per resize.
                control.SizeChanged += (sender, args) => autosize(listView);
            }
            // Applied once right away so the height is correct before any resize happens.
            autosize(listView);
        }

        public static void ConvertBackground(DrawItemEventArgs e)
        {

        }

        /// <summary>
        /// listBox.DrawMode = DrawMode.OwnerDrawFixed;
        /// </summary>
        public static void WindowColorFont(ListBox listBox, DrawItemEventArgs e)
        {
            // The DrawItem event can arrive with an index of -1 or past the end after the list
            // changes; both cases draw nothing.
            if (listBox.Items.Count > 0 && listBox.Items.Count > e.Index)
            {
                if (e.Index < 0)
                {
                    return;
                }
                string txt = listBox.Items[e.Index].ToString();
                Color fc = Color.Black;
                // Every check runs and the last match wins, so text containing both 正常 and 异常 is
                // drawn red.
                if (txt.Contains("正常"))
                {
                    fc = Color.Green;
                }
                if (txt.Contains("启动"))
                {
                    fc = Color.Green;
                }
                if (txt.Contains("上线"))
                {
                    fc = Color.Green;
                }
                if (txt.Contains("异常"))
                {
                    fc = Color.Red;
                }
                if (txt.Contains("掉线"))
                {
                    fc = Color.Red;
                }

                // Only the text is painted; this method draws no background or selection
                // highlight.
                e.Graphics.DrawString(txt, e.Font, new SolidBrush(fc), e.Bounds);
            }

        }

        public static void TextBoxColorFont(TextBox TBox)
        {

            string txt = TBox.Text;
            // Unlike WindowColorFont, the first match wins here, so text containing both 正常 and 异常
            // turns green.
            if (txt.Contains("正常"))
            {
                TBox.ForeColor = Color.Green;
            }
            else if (txt.Contains("启动"))
            {
                TBox.ForeColor = Color.Green;
            }
            else if (txt.Contains("上线"))
            {
                TBox.ForeColor = Color.Green;
            }
            else if (txt.Contains("异常"))
            {
                TBox.ForeColor = Color.Red;
            }
            else if (txt.Contains("掉线"))
            {
                TBox.ForeColor = Color.Red;
            }
            else
            {
                // Text with no known keyword, including empty text, is shown red.
                TBox.ForeColor = Color.Red;
            }
        }
    }
}
