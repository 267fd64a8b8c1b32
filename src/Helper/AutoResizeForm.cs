/*
 * Scales a form's controls in proportion to the form's size. controllInitializeSize snapshots the
 * client size and the bounds of every nested control, and controlAutoSize later multiplies those
 * stored bounds by the ratio of the current client size to the recorded one. The calls must come
 * in that order, because before any snapshot formSize is empty and resizing does nothing.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DordaVik.Helper
{
    /// <summary>
    /// 窗体自动缩放：先记录窗体及各层子控件的位置大小，再按窗体当前大小与记录大小之比缩放
    /// </summary>
    public class AutoResizeForm
    {
        /// <summary>
        /// Keyed by control instance, so a control added after the snapshot has no entry and scale
        /// leaves its bounds alone.
        /// </summary>
        private readonly Dictionary<System.Windows.Forms.Control, Rectangle> initial = new Dictionary<System.Windows.Forms.Control, Rectangle>();
        private Size formSize;

        /// <summary>
        /// 记录窗体及全部子控件的初始位置大小（清除之前的记录）
        /// </summary>
        public void controllInitializeSize(System.Windows.Forms.Control form)
        {
            initial.Clear();
            formSize = form.ClientSize;
            record(form);
        }

        /// <summary>
        /// 按窗体当前大小与记录大小之比缩放各子控件
        /// </summary>
        public void controlAutoSize(System.Windows.Forms.Control form)
        {
            // Guards the divisions below, which also makes any call before the first snapshot a
            // no-op.
            if (formSize.Width == 0 || formSize.Height == 0)
                return;
            float wScale = (float)form.ClientSize.Width / formSize.Width;
            float hScale = (float)form.ClientSize.Height / formSize.Height;
            scale(form, wScale, hScale);
        }

        private void record(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                initial[c] = c.Bounds;
                record(c);
            }
        }

        private void scale(System.Windows.Forms.Control parent, float wScale, float hScale)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                Rectangle r;
                if (initial.TryGetValue(c, out r) && c.Dock == System.Windows.Forms.DockStyle.None)
                {
                    // Scales from the recorded bounds rather than the current ones, so repeated
                    // resizes do not pile up rounding; for example, Left 100 at a width ratio of
                    // 1.5 gives 150. Docked controls are skipped because their parent's docking
                    // sets their bounds.
                    c.SetBounds((int)(r.Left * wScale), (int)(r.Top * hScale), (int)(r.Width * wScale), (int)(r.Height * hScale));
                }
                // Recurses into docked and unrecorded controls too, so their children are still
                // scaled.
                scale(c, wScale, hScale);
            }
        }
    }
}
