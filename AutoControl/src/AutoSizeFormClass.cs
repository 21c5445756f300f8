using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AutoControl
{
    /// <summary>
    /// 功能：窗体缩放时按比例调整控件的位置、大小和字体
    /// </summary>
    public class AutoSizeFormClass
    {
        /// <summary>
        /// Scaling always starts from these recorded values rather than the current ones, so
        /// repeated resizes do not pile up rounding errors.
        /// </summary>
        private struct ControlRect
        {
            public Rectangle Bounds;
            public float FontSize;
        }

        private Size formSize;
        private Dictionary<Control, ControlRect> oldCtrl = new Dictionary<Control, ControlRect>();

        /// <summary>
        /// 记录窗体和所有子控件的初始位置、大小和字体
        /// </summary>
        public void ControllInitializeSize(Control form)
        {
            formSize = form.Size;
            oldCtrl.Clear();
            AddControl(form);
        }

        private void AddControl(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                // Only controls present at this call are recorded; controls added later are
                // skipped when scaling.
                oldCtrl[c] = new ControlRect { Bounds = c.Bounds, FontSize = c.Font.Size };
                AddControl(c);
            }
        }

        /// <summary>
        /// 按窗体当前宽高与初始宽高的比例调整已记录的控件
        /// </summary>
        public void controlAutoSize(Control form)
        {
            // Returns before dividing, so a zero size or a call before ControllInitializeSize
            // changes nothing.
            if (oldCtrl.Count == 0 || formSize.Width == 0 || formSize.Height == 0 || form.Width == 0 || form.Height == 0)
                return;
            // A minimized form reports a size unrelated to its layout, so scaling to it would
            // shrink every control.
            if (form is Form && ((Form)form).WindowState == FormWindowState.Minimized)
                return;
            float wScale = (float)form.Width / formSize.Width;
            float hScale = (float)form.Height / formSize.Height;
            AutoScaleControl(form, wScale, hScale);
        }

        private void AutoScaleControl(Control ctl, float wScale, float hScale)
        {
            foreach (Control c in ctl.Controls)
            {
                ControlRect rect;
                if (!oldCtrl.TryGetValue(c, out rect))
                    continue;
                // Each value is truncated, for example X 10 at scale 1.55 becomes 15.
                c.Bounds = new Rectangle((int)(rect.Bounds.X * wScale), (int)(rect.Bounds.Y * hScale),
                    (int)(rect.Bounds.Width * wScale), (int)(rect.Bounds.Height * hScale));
                // The smaller scale keeps text inside the control both ways, for example 9pt at
                // scales 1.5 and 1.2 gives 10.8pt.
                float size = rect.FontSize * System.Math.Min(wScale, hScale);
                if (size > 0 && c.Font.Size != size)
                    c.Font = new Font(c.Font.FontFamily, size, c.Font.Style, c.Font.Unit);
                AutoScaleControl(c, wScale, hScale);
            }
        }
    }
}
