using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Direction of a CtrlCustomPanel's gradient from BackColor to BackColor2.
    /// </summary>
    public enum CtrlCustomPanel_LinearGradientMode
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// The corner names some screens use for CtrlCustomPanel.CurveMode.
    /// </summary>
    public static class CtrlCustomPanel_CornerCurveMode
    {
        public const CtrlCustomPanel.CornerCurveMode None = CtrlCustomPanel.CornerCurveMode.None;
        public const CtrlCustomPanel.CornerCurveMode TopLeftTopRightCurved = CtrlCustomPanel.CornerCurveMode.TopLeftTopRight;
    }

    /// <summary>
    /// Panel that paints a gradient background, rounded corners and a border. Screens that hold
    /// sticky notes place them on it through its StickyManager.
    /// </summary>
    public class CtrlCustomPanel : Panel
    {
        [Flags]
        public enum CornerCurveMode
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 4,
            BottomRight = 8,
            TopLeftTopRight = TopLeft | TopRight
        }

        private const CornerCurveMode AllCorners = CornerCurveMode.TopLeft | CornerCurveMode.TopRight | CornerCurveMode.BottomLeft | CornerCurveMode.BottomRight;

        private Color _BackColor2 = Color.Empty;
        private Color _BorderColor = Color.Empty;
        private int _BorderWidth = 1;
        private int _Curvature = 0;
        private CornerCurveMode _CurveMode = AllCorners;
        private CtrlCustomPanel_LinearGradientMode _GradientMode = CtrlCustomPanel_LinearGradientMode.Vertical;
        private IStickyControl _StickyParent;
        private StickyManager _StickyManager;

        public CtrlCustomPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        #region Style properties

        /// <summary>
        /// Second colour of the gradient; empty paints BackColor alone.
        /// </summary>
        public Color BackColor2
        {
            get { return _BackColor2; }
            set { _BackColor2 = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the border; empty draws no border.
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return _BorderWidth; }
            set { _BorderWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Radius of the rounded corners in pixels; 0 gives square corners.
        /// </summary>
        [DefaultValue(0)]
        public int Curvature
        {
            get { return _Curvature; }
            set { _Curvature = value; Invalidate(); }
        }

        /// <summary>
        /// Which corners Curvature rounds.
        /// </summary>
        public CornerCurveMode CurveMode
        {
            get { return _CurveMode; }
            set { _CurveMode = value; Invalidate(); }
        }

        public CtrlCustomPanel_LinearGradientMode GradientMode
        {
            get { return _GradientMode; }
            set { _GradientMode = value; Invalidate(); }
        }

        #endregion

        #region Stickies

        /// <summary>
        /// The screen told when a sticky note on this panel is deleted.
        /// </summary>
        [Browsable(false)]
        public IStickyControl StickyParent
        {
            get { return _StickyParent; }
            set { _StickyParent = value; }
        }

        /// <summary>
        /// The sticky notes placed on this panel; created on first use.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StickyManager StickyManager
        {
            get
            {
                if (_StickyManager == null)
                {
                    _StickyManager = new StickyManager(this);
                }
                return _StickyManager;
            }
        }

        #endregion

        /// <summary>
        /// Scrolls an auto-scrolling panel by a mouse wheel turn that happened over one of its
        /// children, by the system's wheel scroll lines per notch.
        /// </summary>
        public void ScrollPanel(MouseEventArgs e)
        {
            if (!AutoScroll || !VerticalScroll.Visible)
            {
                return;
            }
            int step = SystemInformation.MouseWheelScrollLines * Font.Height;
            int y = -AutoScrollPosition.Y - (e.Delta / 120) * step;
            int max = VerticalScroll.Maximum - VerticalScroll.LargeChange + 1;
            y = Math.Max(0, Math.Min(y, Math.Max(0, max)));
            AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
        }

        #region Painting

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            // The rounded-off corners show the parent's colour.
            if (Curvature > 0 && CurveMode != CornerCurveMode.None)
            {
                Color outside = Parent != null ? Parent.BackColor : SystemColors.Control;
                if (outside.A == 255)
                {
                    using (SolidBrush b = new SolidBrush(outside))
                    {
                        e.Graphics.FillRectangle(b, rect);
                    }
                }
            }

            if (BackgroundImage != null)
            {
                base.OnPaintBackground(e);
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GetPath(rect))
            using (Brush brush = CreateBackBrush(rect))
            {
                e.Graphics.FillPath(brush, path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderColor.IsEmpty || BorderWidth <= 0)
            {
                return;
            }
            Rectangle rect = ClientRectangle;
            int inset = BorderWidth / 2;
            rect = new Rectangle(rect.X + inset, rect.Y + inset, rect.Width - BorderWidth, rect.Height - BorderWidth);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GetPath(rect))
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }

        private Brush CreateBackBrush(Rectangle rect)
        {
            if (BackColor2.IsEmpty || BackColor2 == BackColor)
            {
                return new SolidBrush(BackColor);
            }
            LinearGradientMode mode = GradientMode == CtrlCustomPanel_LinearGradientMode.Horizontal
                ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            return new LinearGradientBrush(rect, BackColor, BackColor2, mode);
        }

        private GraphicsPath GetPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(Curvature * 2, Math.Min(rect.Width, rect.Height));
            if (d <= 0 || CurveMode == CornerCurveMode.None)
            {
                path.AddRectangle(rect);
                return path;
            }

            if ((CurveMode & CornerCurveMode.TopLeft) != 0)
                path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            else
                path.AddLine(rect.X, rect.Y, rect.X, rect.Y);

            if ((CurveMode & CornerCurveMode.TopRight) != 0)
                path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            else
                path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);

            if ((CurveMode & CornerCurveMode.BottomRight) != 0)
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            else
                path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);

            if ((CurveMode & CornerCurveMode.BottomLeft) != 0)
                path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            else
                path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);

            path.CloseFigure();
            return path;
        }

        #endregion
    }
}
