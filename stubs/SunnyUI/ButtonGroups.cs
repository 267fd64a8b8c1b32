// Stand-in for the SunnyUI library, written for this project: Sunny.UI.UIRadioButtonGroup and UICheckBoxGroup.
// Each is a GroupBox (title = Text) holding one RadioButton / CheckBox per item of Items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>Item list of the button groups; every change rebuilds the group's buttons.</summary>
    public class UIItemCollection : Collection<object>
    {
        private readonly Action changed;

        internal UIItemCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(object[] items)
        {
            foreach (object item in items)
            {
                Items.Add(item);
            }
            changed();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    public class UIRadioButtonGroup : GroupBox
    {
        public delegate void OnValueChanged(object sender, int index, string text);

        /// <summary>Raised when SelectedIndex changes to another item, by the user or by code.</summary>
        public event OnValueChanged ValueChanged;

        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private int columnCount = 1;
        private Size itemSize = new Size(150, 35);

        public UIRadioButtonGroup()
        {
            Items = new UIItemCollection(CreateButtons);
            Padding = new Padding(0, 32, 0, 0);
        }

        public Rectangle ZoomScaleRect { get; set; }
        /// <summary>
        /// TextAlignment is only stored here and moves nothing; the title is drawn where a plain
        /// GroupBox draws it, whereas in SunnyUI this property sets the alignment of the group's
        /// title.
        /// </summary>
        public ContentAlignment TextAlignment { get; set; }
        public UIItemCollection Items { get; private set; }

        public int ColumnCount
        {
            get { return columnCount; }
            set { columnCount = Math.Max(1, value); LayoutButtons(); }
        }

        public Size ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; LayoutButtons(); }
        }

        /// <summary>-1 when nothing is selected; stays -1 while Items is empty.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex || value < -1 || value >= buttons.Count)
                {
                    return;
                }
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                }
                if (value >= 0)
                {
                    ValueChanged?.Invoke(this, value, Items[value].ToString());
                }
            }
        }

        private void CreateButtons()
        {
            foreach (RadioButton rb in buttons)
            {
                Controls.Remove(rb);
                rb.Dispose();
            }
            buttons.Clear();
            selectedIndex = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton rb = new RadioButton { Text = Convert.ToString(Items[i]), Tag = i, AutoCheck = true };
                rb.CheckedChanged += (s, e) =>
                {
                    RadioButton b = (RadioButton)s;
                    if (b.Checked)
                    {
                        SelectedIndex = (int)b.Tag;
                    }
                };
                buttons.Add(rb);
                Controls.Add(rb);
            }
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Bounds = new Rectangle(Padding.Left + i % columnCount * itemSize.Width,
                    Padding.Top + i / columnCount * itemSize.Height, itemSize.Width, itemSize.Height);
            }
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            LayoutButtons();
        }
    }

    public class UICheckBoxGroup : GroupBox
    {
        private readonly List<CheckBox> boxes = new List<CheckBox>();
        private Size itemSize = new Size(150, 35);

        public UICheckBoxGroup()
        {
            Items = new UIItemCollection(CreateBoxes);
            Padding = new Padding(0, 32, 0, 0);
        }

        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        /// <summary>
        /// RectSides and TitleTop are only stored here and change nothing on screen; in SunnyUI,
        /// RectSides picks which border sides are drawn and TitleTop sets how far down the title
        /// sits.
        /// </summary>
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public int TitleTop { get; set; }
        public UIItemCollection Items { get; private set; }

        public Size ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; LayoutBoxes(); }
        }

        /// <summary>Indexes of the checked items; setting clears all checks, then checks the listed ones (null = none).</summary>
        public List<int> SelectedIndexes
        {
            get
            {
                List<int> list = new List<int>();
                for (int i = 0; i < boxes.Count; i++)
                {
                    if (boxes[i].Checked)
                    {
                        list.Add(i);
                    }
                }
                return list;
            }
            set
            {
                for (int i = 0; i < boxes.Count; i++)
                {
                    boxes[i].Checked = value != null && value.Contains(i);
                }
            }
        }

        public void SelectAll()
        {
            foreach (CheckBox cb in boxes)
            {
                cb.Checked = true;
            }
        }

        public void SetItemCheckState(int index, bool isChecked)
        {
            if (index >= 0 && index < boxes.Count)
            {
                boxes[index].Checked = isChecked;
            }
        }

        /// <summary>False for an index out of range.</summary>
        public bool GetItemCheckState(int index)
        {
            return index >= 0 && index < boxes.Count && boxes[index].Checked;
        }

        private void CreateBoxes()
        {
            foreach (CheckBox cb in boxes)
            {
                Controls.Remove(cb);
                cb.Dispose();
            }
            boxes.Clear();
            foreach (object item in Items)
            {
                CheckBox cb = new CheckBox { Text = Convert.ToString(item) };
                boxes.Add(cb);
                Controls.Add(cb);
            }
            LayoutBoxes();
        }

        private void LayoutBoxes()
        {
            for (int i = 0; i < boxes.Count; i++)
            {
                boxes[i].Bounds = new Rectangle(Padding.Left, Padding.Top + i * itemSize.Height, itemSize.Width, itemSize.Height);
            }
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            LayoutBoxes();
        }
    }
}
