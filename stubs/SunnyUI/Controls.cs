// Stand-in for the SunnyUI library, written for this project: the simple Sunny.UI controls.
// Each derives from the matching WinForms control; the styling properties are only stored.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Only Custom exists in this stub; SunnyUI's UIStyle also names its built-in color themes.
    /// </summary>
    public enum UIStyle
    {
        Custom
    }

    public class UIButton : Button
    {
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
        /// <summary>
        /// Radius is only stored in this stub; in SunnyUI it sets the corner rounding of the drawn
        /// button.
        /// </summary>
        public int Radius { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        private int symbol;

        /// <summary>FontAwesome code; 61543 (plus) and 61544 (minus) are drawn as "+" / "-" when Text is empty.</summary>
        public int Symbol
        {
            get { return symbol; }
            set { symbol = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Any other symbol, or any symbol beside text, draws no icon in this stub; SunnyUI's
            // UISymbolButton draws the icon glyph next to the text.
            if (!string.IsNullOrEmpty(Text) || (symbol != 61543 && symbol != 61544))
            {
                return;
            }
            TextRenderer.DrawText(e.Graphics, symbol == 61543 ? "+" : "-", Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class UILabel : Label
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public bool ShowText { get; set; }
        public string Watermark { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Color FillColor { get; set; }
        public int FilterMaxCount { get; set; }
    }

    public class UIDataGridView : DataGridView
    {
        public Rectangle ZoomScaleRect { get; set; }
        public int RowHeight { get; set; }
        public int SelectedIndex { get; set; }
        public bool ShowGridLine { get; set; }
        public bool ShowRect { get; set; }
        public Color StripeOddColor { get; set; }
    }

    public class UIGroupBox : GroupBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public int RectSize { get; set; }
        public int TitleTop { get; set; }
    }

    public class UIPanel : Panel
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UITabControl : TabControl
    {
        public Rectangle ZoomScaleRect { get; set; }
        public string MainPage { get; set; }
        public Font TipsFont { get; set; }

        // The designers set DrawMode = OwnerDrawFixed and attach no DrawItem handler, so the captions are drawn here.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            base.OnDrawItem(e);
        }
    }

    public class UIRichTextBox : RichTextBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Color FillColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
    }

    public class UIRadioButton : RadioButton
    {
        public delegate void OnValueChanged(object sender, bool value);

        /// <summary>Raised with the new Checked value, also for changes made by code.</summary>
        public event OnValueChanged ValueChanged;

        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, Checked);
        }
    }

    public class UICheckBox : CheckBox
    {
        public delegate void OnValueChanged(object sender, bool value);

        /// <summary>Raised with the new Checked value, also for changes made by code.</summary>
        public event OnValueChanged ValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, Checked);
        }
    }

    public class UIProcessBar : ProgressBar
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Color FillColor { get; set; }

        /// <summary>Clamped to [0, Maximum] instead of throwing.</summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Min(Math.Max(value, 0), Maximum); }
        }
    }

    public class UISplitContainer : SplitContainer
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIDataGridViewFooter : Control
    {
    }
}
