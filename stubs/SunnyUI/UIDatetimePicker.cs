// Stand-in for the SunnyUI library, written for this project: Sunny.UI.UIDatetimePicker.
// Text is Value formatted with DateFormat, and works before the control has a handle (also under Mono).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIDatetimePicker : DateTimePicker
    {
        private string dateFormat = "yyyy-MM-dd HH:mm:ss";

        public UIDatetimePicker()
        {
            DateFormat = dateFormat;
        }

        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Color FillColor { get; set; }
        public int MaxLength { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }

        /// <summary>Format of Text; setting it also sets MaxLength and the displayed custom format.</summary>
        public string DateFormat
        {
            get { return dateFormat; }
            set
            {
                dateFormat = value;
                MaxLength = value.Length;
                CustomFormat = value;
                Format = DateTimePickerFormat.Custom;
            }
        }

        /// <summary>Value formatted with DateFormat; setting it parses with DateFormat (any date text as fallback) and sets Value.</summary>
        public override string Text
        {
            get { return Value.ToString(dateFormat); }
            set
            {
                DateTime dt;
                if (DateTime.TryParseExact(value, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                    || DateTime.TryParse(value, out dt))
                {
                    Value = dt;
                }
            }
        }
    }
}
