// Stand-in for the SunnyUI library, written for this project: Sunny.UI.UIPagination.
// A Panel (callers add their own controls to it) with Prev/Next buttons and a page label at the left.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIPagination : Panel
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);

        /// <summary>Raised when the user changes page, PageIndex is set by code, or PageSize changes; never for an unchanged value.</summary>
        public event OnPageChangeEventHandler PageChanged;

        private readonly Button btnPrev = new Button { Text = "<", Bounds = new Rectangle(2, 2, 40, 28) };
        private readonly Button btnNext = new Button { Text = ">", Bounds = new Rectangle(186, 2, 40, 28) };
        private readonly Label lblPage = new Label { Bounds = new Rectangle(44, 2, 140, 28), TextAlign = ContentAlignment.MiddleCenter };
        private int pageIndex = 1;
        private int pageSize = 20;
        private int totalCount;

        public UIPagination()
        {
            btnPrev.Click += (s, e) => PageIndex = pageIndex - 1;
            btnNext.Click += (s, e) => PageIndex = pageIndex + 1;
            Controls.Add(btnPrev);
            Controls.Add(lblPage);
            Controls.Add(btnNext);
            UpdatePager();
        }

        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public int PagerCount { get; set; }
        public bool ShowJumpButton { get; set; }
        public bool ShowText { get; set; }

        /// <summary>ceil(TotalCount / PageSize), at least 1.</summary>
        public int PageCount
        {
            get { return Math.Max(1, (totalCount + Math.Max(1, pageSize) - 1) / Math.Max(1, pageSize)); }
        }

        /// <summary>1-based page, clamped to [1, PageCount].</summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set
            {
                value = Math.Min(Math.Max(value, 1), PageCount);
                if (value == pageIndex)
                {
                    return;
                }
                pageIndex = value;
                UpdatePager();
                PageChanged?.Invoke(this, null, pageIndex, pageSize);
            }
        }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                if (value == pageSize)
                {
                    return;
                }
                pageSize = value;
                UpdatePager();
                PageChanged?.Invoke(this, null, pageIndex, pageSize);
            }
        }

        /// <summary>Recomputes the page count and clamps PageIndex; raises nothing.</summary>
        public int TotalCount
        {
            get { return totalCount; }
            set
            {
                totalCount = value;
                UpdatePager();
            }
        }

        private void UpdatePager()
        {
            pageIndex = Math.Min(Math.Max(pageIndex, 1), PageCount);
            lblPage.Text = "第 " + pageIndex + " / " + PageCount + " 页";
            btnPrev.Enabled = pageIndex > 1;
            btnNext.Enabled = pageIndex < PageCount;
        }
    }
}
