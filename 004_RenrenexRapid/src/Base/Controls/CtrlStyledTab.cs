using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Tab control that draws its tabs itself: slanted sides, selected and unselected colours,
    /// and the tab font and text alignment of the control or of each CtrlStyledTabPage. Pages can
    /// be hidden and shown again in their first order.
    /// </summary>
    public class CtrlStyledTab : TabControl
    {
        private Color _BorderColor = Color.DarkGray;
        private bool _DontSlantMiddle = false;
        private Color _myBackColor = Color.Transparent;
        private Font _TabFont;
        private int _TabSlant = 2;
        private Color _TabTextColor = SystemColors.ControlText;
        private StringAlignment _TabTextHAlignment = StringAlignment.Near;
        private StringAlignment _TabTextVAlignment = StringAlignment.Center;
        private Color _TagPageSelectedColor = Color.White;
        private Color _TagPageUnselectedColor = Color.LightGray;
        private int _LeftSpacing = 0;
        private List<TabPage> originalOrder;

        public CtrlStyledTab()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            // Pages name their icons by ImageKey, which needs an image list to look them up in.
            ImageList = new ImageList();
        }

        #region Style properties

        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Slants only the outer sides of the first and the last tab.
        /// </summary>
        [DefaultValue(false)]
        public bool DontSlantMiddle
        {
            get { return _DontSlantMiddle; }
            set { _DontSlantMiddle = value; Invalidate(); }
        }

        /// <summary>
        /// Colour behind the tabs, seen beside their slanted sides.
        /// </summary>
        public Color myBackColor
        {
            get { return _myBackColor; }
            set { _myBackColor = value; Invalidate(); }
        }

        public Font TabFont
        {
            get { return _TabFont ?? Font; }
            set { _TabFont = value; Invalidate(); }
        }

        /// <summary>
        /// Horizontal run of a tab's slanted side in pixels.
        /// </summary>
        [DefaultValue(2)]
        public int TabSlant
        {
            get { return _TabSlant; }
            set { _TabSlant = value; Invalidate(); }
        }

        public Color TabTextColor
        {
            get { return _TabTextColor; }
            set { _TabTextColor = value; Invalidate(); }
        }

        public StringAlignment TabTextHAlignment
        {
            get { return _TabTextHAlignment; }
            set { _TabTextHAlignment = value; Invalidate(); }
        }

        public StringAlignment TabTextVAlignment
        {
            get { return _TabTextVAlignment; }
            set { _TabTextVAlignment = value; Invalidate(); }
        }

        public Color TagPageSelectedColor
        {
            get { return _TagPageSelectedColor; }
            set { _TagPageSelectedColor = value; Invalidate(); }
        }

        public Color TagPageUnselectedColor
        {
            get { return _TagPageUnselectedColor; }
            set { _TagPageUnselectedColor = value; Invalidate(); }
        }

        /// <summary>
        /// Space in pixels before the text of each tab.
        /// </summary>
        [DefaultValue(0)]
        public int LeftSpacing
        {
            get { return _LeftSpacing; }
            set { _LeftSpacing = value; Invalidate(); }
        }

        #endregion

        #region Hiding pages

        /// <summary>
        /// Remembers the pages in their current order, so that ShowTabPage puts a page back where
        /// it was.
        /// </summary>
        public void SaveOriginalTabPageOrder()
        {
            originalOrder = new List<TabPage>();
            foreach (TabPage page in TabPages)
            {
                originalOrder.Add(page);
            }
        }

        /// <summary>
        /// Shows or hides a page. A page shown again goes before the first shown page that came
        /// after it in the saved order, or last when no order was saved.
        /// </summary>
        public void ShowTabPage(bool show, TabPage page)
        {
            if (page == null)
            {
                return;
            }
            bool shown = TabPages.Contains(page);
            if (!show)
            {
                if (shown)
                {
                    TabPages.Remove(page);
                }
                return;
            }
            if (shown)
            {
                return;
            }
            int insertAt = TabPages.Count;
            if (originalOrder != null)
            {
                int pos = originalOrder.IndexOf(page);
                for (int i = pos + 1; pos >= 0 && i < originalOrder.Count; i++)
                {
                    int index = TabPages.IndexOf(originalOrder[i]);
                    if (index >= 0)
                    {
                        insertAt = index;
                        break;
                    }
                }
            }
            TabPages.Insert(insertAt, page);
        }

        #endregion

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            TabPage page = TabPages[e.Index];
            CtrlStyledTabPage styledPage = page as CtrlStyledTabPage;
            Graphics g = e.Graphics;
            Rectangle rect = GetTabRect(e.Index);
            if (styledPage != null && styledPage.TabWidth != null && styledPage.TabWidth.Value < rect.Width)
            {
                rect.Width = styledPage.TabWidth.Value;
            }

            if (myBackColor.A > 0)
            {
                using (SolidBrush back = new SolidBrush(myBackColor))
                {
                    g.FillRectangle(back, rect);
                }
            }

            bool first = e.Index == 0;
            bool last = e.Index == TabPages.Count - 1;
            int leftSlant = (DontSlantMiddle && !first) ? 0 : TabSlant;
            int rightSlant = (DontSlantMiddle && !last) ? 0 : TabSlant;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(rect.Left, rect.Bottom, rect.Left + leftSlant, rect.Top);
                path.AddLine(rect.Left + leftSlant, rect.Top, rect.Right - 1 - rightSlant, rect.Top);
                path.AddLine(rect.Right - 1 - rightSlant, rect.Top, rect.Right - 1, rect.Bottom);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                bool selected = e.Index == SelectedIndex;
                using (SolidBrush fill = new SolidBrush(selected ? TagPageSelectedColor : TagPageUnselectedColor))
                using (Pen pen = new Pen(BorderColor))
                {
                    g.FillPath(fill, path);
                    g.DrawPath(pen, path);
                }
            }

            Rectangle textRect = new Rectangle(rect.Left + TabSlant + LeftSpacing, rect.Top, Math.Max(0, rect.Width - 2 * TabSlant - LeftSpacing), rect.Height);
            Image image = null;
            if (ImageList != null)
            {
                if (!String.IsNullOrEmpty(page.ImageKey) && ImageList.Images.ContainsKey(page.ImageKey))
                    image = ImageList.Images[page.ImageKey];
                else if (page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count)
                    image = ImageList.Images[page.ImageIndex];
            }
            if (image != null)
            {
                g.DrawImage(image, textRect.Left, textRect.Top + (textRect.Height - image.Height) / 2, image.Width, image.Height);
                textRect = new Rectangle(textRect.Left + image.Width + 2, textRect.Top, Math.Max(0, textRect.Width - image.Width - 2), textRect.Height);
            }

            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(TabTextColor))
            {
                format.Alignment = (styledPage != null && styledPage.TabTextAlignment != null) ? styledPage.TabTextAlignment.Value : TabTextHAlignment;
                format.LineAlignment = TabTextVAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                Font font = (styledPage != null && styledPage.TabFont != null) ? styledPage.TabFont : TabFont;
                g.DrawString(page.Text, font, textBrush, textRect, format);
            }
        }
    }

    /// <summary>
    /// Tab page that can override the tab font, text alignment and width of its CtrlStyledTab;
    /// null keeps the control's.
    /// </summary>
    public class CtrlStyledTabPage : TabPage
    {
        private Font _TabFont;
        private StringAlignment? _TabTextAlignment;
        private int? _TabWidth;

        public Font TabFont
        {
            get { return _TabFont; }
            set { _TabFont = value; }
        }

        public StringAlignment? TabTextAlignment
        {
            get { return _TabTextAlignment; }
            set { _TabTextAlignment = value; }
        }

        public int? TabWidth
        {
            get { return _TabWidth; }
            set { _TabWidth = value; }
        }
    }
}
