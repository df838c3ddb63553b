/*
 * A set of small Windows Forms pieces that other screens place on their forms. Painted controls
 * store each visual setting in a field, call Invalidate when it is set, and redraw from those
 * fields in OnPaint or OnPaintBackground. Interactive controls carry state across handlers: from
 * mouse down through move and up to click, or across focus and hover changes. The print button
 * turns a list of documents into nested menu items, and their clicks come back through one event
 * carrying the chosen task and document. Two helpers hold process-wide state: a single registry of
 * forms spared by a mass close, and a flag that switches native drag calls off after the first
 * failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Renrenex.Rapid.Base.CustomDocument;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// A thin line drawn as a gradient from TopLineColor to BottomLineColor at Angle degrees; a
    /// two pixel line with Angle 90 shows one row of each colour.
    /// </summary>
    public class CtrlLine : Control
    {
        private Color _TopLineColor = Color.DarkGray;
        private Color _BottomLineColor = Color.White;
        private float _Angle = 90;

        public CtrlLine()
        {
            // Not selectable and with no tab stop, so tabbing through a form skips the line.
            SetStyle(ControlStyles.Selectable, false);
            // ResizeRedraw repaints the whole control on every resize, which is needed because the
            // split point sits at half the current size; double buffering stops flicker while that
            // happens.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = false;
        }

        public Color TopLineColor
        {
            get { return _TopLineColor; }
            set { _TopLineColor = value; Invalidate(); }
        }

        public Color BottomLineColor
        {
            get { return _BottomLineColor; }
            set { _BottomLineColor = value; Invalidate(); }
        }

        [DefaultValue(90f)]
        public float Angle
        {
            get { return _Angle; }
            set { _Angle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = ClientRectangle;
            // LinearGradientBrush throws for a rectangle with zero width or height, so a collapsed
            // control paints nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // The angle sets the direction of the gradient: 90 runs top to bottom and gives an
            // upper and a lower half, while 0 runs left to right and gives a left and a right
            // half.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, TopLineColor, BottomLineColor, Angle))
            {
                // Two hard stops, so each colour fills its own half instead of blending.
                ColorBlend blend = new ColorBlend(4);
                blend.Colors = new Color[] { TopLineColor, TopLineColor, BottomLineColor, BottomLineColor };
                // ColorBlend needs its first position at 0 and its last at 1. The doubled 0.5
                // makes the colour jump at the middle instead of fading.
                blend.Positions = new float[] { 0f, 0.5f, 0.5f, 1f };
                brush.InterpolationColors = blend;
                e.Graphics.FillRectangle(brush, rect);
            }
        }
    }

    /// <summary>
    /// A caption followed by a line to the right edge, as a section header.
    /// </summary>
    public class CtrlLineWithText : Control
    {
        private string _Caption = "";
        private Color _LineColor = Color.DarkGray;

        public CtrlLineWithText()
        {
            // SupportsTransparentBackColor has to be set before BackColor is set to Transparent
            // below, because the BackColor setter throws for a transparent colour when the style
            // is off.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        public string Caption
        {
            get { return _Caption; }
            // A null caption is stored as "", so the Length check in OnPaint never meets null.
            set { _Caption = value ?? ""; Invalidate(); }
        }

        public Color LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The text is measured with the same flags it is drawn with, so the measured width
            // matches the drawn text. NoPrefix keeps an ampersand as a literal character instead
            // of underlining the next one.
            Size textSize = TextRenderer.MeasureText(e.Graphics, Caption, Font, ClientSize, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
            // Centres the text vertically. For example, Height 20 and a text height of 14 give y =
            // 3.
            TextRenderer.DrawText(e.Graphics, Caption, Font, new Point(0, (Height - textSize.Height) / 2), ForeColor, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
            // The line starts 4 pixels after the caption. With an empty caption it starts at 0 and
            // has no gap.
            int x = Caption.Length > 0 ? textSize.Width + 4 : 0;
            // When the caption already reaches the right edge, no line is drawn at all.
            if (x < Width)
            {
                using (Pen pen = new Pen(LineColor))
                {
                    // The line sits at the vertical middle and ends on the last visible pixel. For
                    // example, Height 15 and Width 100 draw from y 7 out to x 99.
                    e.Graphics.DrawLine(pen, x, Height / 2, Width - 1, Height / 2);
                }
            }
        }
    }

    /// <summary>
    /// The main menu button: its top part above LineY in BackColor, the rest in BackColor2, and two
    /// lines at LineY that join it to the tab strip beside it.
    /// </summary>
    public class CtrlMenuBttn : PictureBox
    {
        private Color _BackColor2 = Color.White;
        private Color _LineColor = Color.Silver;
        private int _LineWidth = 1;
        private Color _Line2Color = Color.White;
        private int _Line2Width = 1;
        private int _LineY = 15;

        public Color BackColor2
        {
            get { return _BackColor2; }
            set { _BackColor2 = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the line at LineY.
        /// </summary>
        public Color LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int LineWidth
        {
            get { return _LineWidth; }
            set { _LineWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the line drawn just under the first one.
        /// </summary>
        public Color Line2Color
        {
            get { return _Line2Color; }
            set { _Line2Color = value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int Line2Width
        {
            get { return _Line2Width; }
            set { _Line2Width = value; Invalidate(); }
        }

        [DefaultValue(15)]
        public int LineY
        {
            get { return _LineY; }
            set { _LineY = value; Invalidate(); }
        }

        /// <summary>
        /// base is not called, so the control's own BackColor fill and background image are not
        /// painted. The two fills below together cover the client area instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            using (SolidBrush top = new SolidBrush(BackColor))
            using (SolidBrush bottom = new SolidBrush(BackColor2))
            {
                g.FillRectangle(top, 0, 0, Width, LineY);
                // Math.Max keeps the height from going negative when the control is shorter than
                // LineY. For example, Height 10 with LineY 15 gives a zero-height bottom fill, and
                // the clipped top fill covers everything.
                g.FillRectangle(bottom, 0, LineY, Width, Math.Max(0, Height - LineY));
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // base.OnPaint draws the picture first, so both lines are drawn on top of the image.
            base.OnPaint(pe);
            if (LineWidth > 0)
            {
                using (Pen pen = new Pen(LineColor, LineWidth))
                {
                    // The pen is centred on LineY, so a line wider than one pixel spreads above
                    // and below that row.
                    pe.Graphics.DrawLine(pen, 0, LineY, Width, LineY);
                }
            }
            if (Line2Width > 0)
            {
                // The second line sits just under the first one. For example, LineY 15 with
                // LineWidth 2 puts it at y 17. With LineWidth 0 the first line is not drawn, but
                // Math.Max still moves the second line one row down, to y 16.
                int y = LineY + Math.Max(1, LineWidth);
                using (Pen pen = new Pen(Line2Color, Line2Width))
                {
                    pe.Graphics.DrawLine(pen, 0, y, Width, y);
                }
            }
        }
    }

    /// <summary>
    /// Grip in the corner of a dropdown or other borderless form; dragging it resizes the form.
    /// </summary>
    public class CtrlFormResizer : Control
    {
        /// <summary>
        /// Drag state kept between mouse down, move and up. The point and size are recorded when
        /// the press starts, and each move is measured against them.
        /// </summary>
        private Point dragStart;
        private Size startSize;
        private bool dragging;

        public CtrlFormResizer()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.SizeNWSE;
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // DrawSizeGrip works out its highlight and shadow colours from BackColor, so the grip
            // matches whatever colour the control is given.
            ControlPaint.DrawSizeGrip(e.Graphics, BackColor, ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form form = FindForm();
            if (e.Button == MouseButtons.Left && form != null)
            {
                dragging = true;
                // Screen coordinates are used because the grip moves with the form's edge as the
                // form grows; its client coordinates would shift under the pointer during the
                // drag.
                dragStart = Control.MousePosition;
                startSize = form.Size;
                // Capturing the mouse keeps move and up messages coming after a fast drag leaves
                // the small grip.
                Capture = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (!dragging || form == null)
            {
                return;
            }
            Point now = Control.MousePosition;
            // The new size is the start size plus how far the pointer has moved, floored at
            // MinimumSize. For example, a start width of 300 pressed at screen x 500 with the
            // pointer now at 540 gives 340. Dragging left shrinks the form, but not below
            // MinimumSize.Width.
            int width = Math.Max(form.MinimumSize.Width, startSize.Width + now.X - dragStart.X);
            int height = Math.Max(form.MinimumSize.Height, startSize.Height + now.Y - dragStart.Y);
            form.Size = new Size(width, height);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release of any button ends the drag and frees the capture taken in OnMouseDown.
            dragging = false;
            Capture = false;
        }
    }

    /// <summary>
    /// Styled button with a dropdown menu (its ContextMenuStrip) that opens from its arrow part,
    /// or from anywhere on it when AlwaysDropDown is set. The image keys name the images of its
    /// ImageList for each state.
    /// </summary>
    public class CtrlSplitButton : CtrlStyledButton
    {
        /// <summary>
        /// Width in pixels of the arrow strip at the right edge. A press counts as an arrow press
        /// when X &gt;= Width - 16; for example, with Width 100 that is X 84 and beyond.
        /// </summary>
        private const int ArrowWidth = 16;

        /// <summary>
        /// The image keys start empty. SetStateImage ignores an empty key, so a state without a key
        /// keeps whatever image is showing.
        /// </summary>
        private bool _AlwaysDropDown = false;
        private bool _OnlyShowTriangle = false;
        private bool _ArrowPressed = false;
        private string _NormalImage = "";
        private string _HoverImage = "";
        private string _ClickedImage = "";
        private string _FocusedImage = "";
        private string _DisabledImage = "";

        [DefaultValue(false)]
        public bool AlwaysDropDown
        {
            get { return _AlwaysDropDown; }
            // Only the mouse and click handlers read this value, not the painting code, so setting
            // it does not repaint.
            set { _AlwaysDropDown = value; }
        }

        /// <summary>
        /// Draws only the arrow, for a button that is nothing but a dropdown.
        /// </summary>
        [DefaultValue(false)]
        public bool OnlyShowTriangle
        {
            get { return _OnlyShowTriangle; }
            set { _OnlyShowTriangle = value; Invalidate(); }
        }

        public string NormalImage
        {
            get { return _NormalImage; }
            // Setting NormalImage applies it at once. The other keys only take effect at the next
            // state change that picks them.
            set { _NormalImage = value; SetStateImage(value); }
        }

        public string HoverImage
        {
            get { return _HoverImage; }
            set { _HoverImage = value; }
        }

        public string ClickedImage
        {
            get { return _ClickedImage; }
            set { _ClickedImage = value; }
        }

        public string FocusedImage
        {
            get { return _FocusedImage; }
            set { _FocusedImage = value; }
        }

        public string DisabledImage
        {
            get { return _DisabledImage; }
            set { _DisabledImage = value; }
        }

        /// <summary>
        /// Opens the dropdown menu at a point of another control.
        /// </summary>
        public void ShowDropdown(Control control, Point location)
        {
            if (ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(control, location);
            }
        }

        /// <summary>
        /// ImageKey changes only when the ImageList exists and holds the key. Otherwise the current
        /// image stays, so a missing state image leaves the previous state's image on screen.
        /// </summary>
        private void SetStateImage(string key)
        {
            if (ImageList != null && !String.IsNullOrEmpty(key) && ImageList.Images.ContainsKey(key))
            {
                ImageKey = key;
            }
        }

        /// <summary>
        /// The image is picked by a fixed order: disabled over pressed over hover over focused over
        /// normal. For example, a focused button under the pointer shows HoverImage.
        /// </summary>
        private void RefreshStateImage(bool hover, bool pressed)
        {
            if (!Enabled)
                SetStateImage(DisabledImage);
            else if (pressed)
                SetStateImage(ClickedImage);
            else if (hover)
                SetStateImage(HoverImage);
            else if (Focused)
                SetStateImage(FocusedImage);
            else
                SetStateImage(NormalImage);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            RefreshStateImage(true, false);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            RefreshStateImage(false, false);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            RefreshStateImage(false, false);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            RefreshStateImage(false, false);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            RefreshStateImage(false, false);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            RefreshStateImage(true, true);
            // An arrow press needs the left button and either a button that always drops down or a
            // press inside the arrow strip. For example, with Width 100, a left press at X 90
            // opens the menu, while one at X 40 does not.
            _ArrowPressed = mevent.Button == MouseButtons.Left && (AlwaysDropDown || OnlyShowTriangle || mevent.X >= Width - ArrowWidth);
            if (_ArrowPressed)
            {
                // The menu opens at the button's bottom left corner, just under it.
                ShowDropdown(this, new Point(0, Height));
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // The release point is in client coordinates, so hover stays on only when the button
            // is released over the button itself.
            RefreshStateImage(ClientRectangle.Contains(mevent.Location), false);
            // A press on the arrow released off the button raises no click to clear it.
            _ArrowPressed = false;
        }

        /// <summary>
        /// A press on the arrow part opened the menu, so its click is not a click on the button; a
        /// click by keyboard is, wherever the pointer rests.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // With AlwaysDropDown or OnlyShowTriangle set, every click is swallowed here,
            // including one from the keyboard, so Click handlers never run for such a button.
            if (AlwaysDropDown || OnlyShowTriangle || _ArrowPressed)
            {
                _ArrowPressed = false;
                return;
            }
            base.OnClick(e);
        }

        protected override void PaintContent(Graphics g, Rectangle rect)
        {
            if (!OnlyShowTriangle)
            {
                // The content is drawn in the area left of the arrow strip. Math.Max keeps that
                // width at 0 for a button narrower than 16 pixels.
                base.PaintContent(g, new Rectangle(rect.X, rect.Y, Math.Max(0, rect.Width - ArrowWidth), rect.Height));
            }
            // The arrow is centred in the 16 pixel strip, at rect.Right - 8, or in the middle of
            // the whole button when only the triangle is shown.
            int cx = OnlyShowTriangle ? rect.X + rect.Width / 2 : rect.Right - ArrowWidth / 2;
            int cy = rect.Y + rect.Height / 2;
            // A downward triangle 8 pixels wide and 4 tall. For example, cx 92 and cy 10 give the
            // corners (88,8), (96,8) and (92,12).
            Point[] triangle = new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            // The arrow is grey while the button is disabled and takes ForeColor otherwise.
            using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                g.FillPolygon(brush, triangle);
            }
        }
    }

    /// <summary>
    /// Button that lets the user pick a picture file; the file's bytes go to FieldToUpload and the
    /// picture is shown in PicBox.
    /// </summary>
    public class CtrlUploadFileBttn : CtrlStyledButton
    {
        /// <summary>
        /// Starts as an empty array, so code reading it before any pick sees length 0 rather than
        /// null.
        /// </summary>
        private byte[] _FieldToUpload = new byte[0];
        private CtrlStyledPictureBox _PicBox;

        /// <summary>
        /// Raised after the user picked a picture.
        /// </summary>
        public event EventHandler PictureSelected;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] FieldToUpload
        {
            get { return _FieldToUpload; }
            set { _FieldToUpload = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CtrlStyledPictureBox PicBox
        {
            get { return _PicBox; }
            set { _PicBox = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            // base.OnClick runs first, so Click handlers run before the file dialog opens.
            base.OnClick(e);
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter is made of description|pattern pairs. Only the descriptions go
                // through LanguageHelper; the patterns stay fixed.
                dialog.Filter = LanguageHelper.GetResource("Image Files") + "|*.bmp;*.gif;*.jpg;*.jpeg;*.png|" + LanguageHelper.GetResource("All Files") + "|*.*";
                // RestoreDirectory puts the process's current directory back after the dialog, so
                // browsing does not change relative paths elsewhere.
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                byte[] data;
                Image image;
                try
                {
                    data = File.ReadAllBytes(dialog.FileName);
                    // Reading all bytes first means the file is not held open. The MemoryStream
                    // stays undisposed because GDI+ needs an image's source stream for as long as
                    // the image lives.
                    image = Image.FromStream(new MemoryStream(data));
                }
                catch (Exception)
                {
                    DlgPopupDialog.ShowDialog(FindForm(), "The file could not be read as a picture.");
                    return;
                }
                // The bytes are stored only after they decoded as a picture. The picture is then
                // shown, and PictureSelected is raised last, after both are updated.
                _FieldToUpload = data;
                if (_PicBox != null)
                {
                    _PicBox.Image = image;
                }
                if (PictureSelected != null)
                {
                    PictureSelected(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Toolbar split button that offers the documents of a screen; each opens Print, Print
    /// Preview and Export items, and choosing one raises ItemClickedEvent.
    /// </summary>
    public class CtrlToolbarPrintBttn : ToolStripSplitButton
    {
        /// <summary>
        /// A document offered by the button: a standard document, a custom document, or a spacer
        /// between groups.
        /// </summary>
        public class Doc
        {
            /// <summary>
            /// The factories set at most one of these fields. Both being null marks a spacer.
            /// </summary>
            private EnumStandardDocumentType.Enums? _Standard;
            private CustomDocumentCacheObject _Custom;

            /// <summary>
            /// Private, so a Doc can only come from the three factories below and never has both
            /// fields set.
            /// </summary>
            private Doc(EnumStandardDocumentType.Enums? standard, CustomDocumentCacheObject custom)
            {
                _Standard = standard;
                _Custom = custom;
            }

            public static Doc CreateStandardDoc(EnumStandardDocumentType.Enums type)
            {
                return new Doc(type, null);
            }

            public static Doc CreateCustomDoc(CustomDocumentCacheObject custom)
            {
                return new Doc(null, custom);
            }

            public static Doc CreateSpacer()
            {
                return new Doc(null, null);
            }

            public EnumStandardDocumentType.Enums? Standard
            {
                get { return _Standard; }
            }

            /// <summary>
            /// The custom document offered, or null for a standard document or a spacer.
            /// </summary>
            public CustomDocumentCacheObject Custom
            {
                get { return _Custom; }
            }

            public bool IsStandardDocument
            {
                // False for both custom documents and spacers; use IsSpacer to tell those two
                // apart.
                get { return _Standard != null; }
            }

            public bool IsSpacer
            {
                get { return _Standard == null && _Custom == null; }
            }

            public string DisplayText
            {
                get
                {
                    // A standard document takes its display name from the enum's display text, a
                    // custom one its DocumentName, and a spacer "".
                    if (_Standard != null)
                        return EnumStandardDocumentType.GetEnumDisplay((int)_Standard.Value);
                    return _Custom == null ? "" : _Custom.DocumentName;
                }
            }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public readonly EnumPrintTask action;
            public readonly Doc doc;

            public ItemClickEventArgs(EnumPrintTask action, Doc doc)
            {
                this.action = action;
                this.doc = doc;
            }
        }

        /// <summary>
        /// Raised with an ItemClickEventArgs when a document's Print, Preview or Export is chosen.
        /// </summary>
        public event EventHandler ItemClickedEvent;

        /// <summary>
        /// Lists the documents, then the custom documents of the given types.
        /// </summary>
        public void SetDocsToPrint(List<Doc> docs, params EnumCustomDocumentType.Enums[] customTypes)
        {
            // The old items are cleared first, so each call replaces the whole menu rather than
            // adding to it.
            DropDownItems.Clear();
            foreach (Doc doc in docs)
            {
                AddDoc(doc);
            }
            // With no custom types given, only the passed documents are listed.
            if (customTypes != null && customTypes.Length > 0)
            {
                bool first = true;
                foreach (CustomDocumentCacheObject custom in CustomDocumentCacheListManager.Instance.Cache)
                {
                    // Only cached custom documents whose type, cast to the enum, is among the
                    // requested types are listed, in the cache's own order.
                    if (Array.IndexOf(customTypes, (EnumCustomDocumentType.Enums)custom.CustomDocumentType) < 0)
                    {
                        continue;
                    }
                    // A single separator goes before the first matching custom document, and only
                    // when documents are already listed above it.
                    if (first && DropDownItems.Count > 0)
                    {
                        DropDownItems.Add(new ToolStripSeparator());
                    }
                    first = false;
                    AddDoc(Doc.CreateCustomDoc(custom));
                }
            }
        }

        private void AddDoc(Doc doc)
        {
            if (doc.IsSpacer)
            {
                DropDownItems.Add(new ToolStripSeparator());
                return;
            }
            // DisplayText, including a custom document's own name, is passed to LanguageHelper as
            // a resource key.
            ToolStripMenuItem item = new ToolStripMenuItem(LanguageHelper.GetResource(doc.DisplayText));
            item.DropDownItems.Add(CreateTaskItem("Print", EnumPrintTask.Print, doc));
            item.DropDownItems.Add(CreateTaskItem("Print Preview", EnumPrintTask.Preview, doc));
            item.DropDownItems.Add(CreateTaskItem("Export to PDF", EnumPrintTask.Export, doc));
            DropDownItems.Add(item);
        }

        private ToolStripMenuItem CreateTaskItem(string text, EnumPrintTask task, Doc doc)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(LanguageHelper.GetResource(text));
            // Each handler captures its own task and doc, so every submenu item reports its own
            // pair. The sender is this split button, not the clicked item.
            item.Click += delegate
            {
                if (ItemClickedEvent != null)
                {
                    ItemClickedEvent(this, new ItemClickEventArgs(task, doc));
                }
            };
            return item;
        }
    }

    /// <summary>
    /// Menu item that takes data bindings, so its Enabled or Checked can follow a business object.
    /// </summary>
    public class BindableToolStripMenuItem : ToolStripMenuItem, IBindableComponent
    {
        private BindingContext _BindingContext;
        private ControlBindingsCollection _DataBindings;

        [Browsable(false)]
        public BindingContext BindingContext
        {
            get
            {
                // With no context set, the getter walks up the menu chain. A nested dropdown's
                // OwnerItem is the parent menu item, whose Owner is the next strip up. The walk
                // stops at the first owner that is not a dropdown or has no owner item, and that
                // control's context is returned. Nothing is stored, so every read walks again, and
                // an item without an owner returns null.
                if (_BindingContext == null)
                {
                    Control owner = Owner;
                    while (owner is ToolStripDropDown && ((ToolStripDropDown)owner).OwnerItem != null)
                    {
                        owner = ((ToolStripDropDown)owner).OwnerItem.Owner;
                    }
                    return owner != null ? owner.BindingContext : null;
                }
                return _BindingContext;
            }
            set { _BindingContext = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlBindingsCollection DataBindings
        {
            get
            {
                if (_DataBindings == null)
                {
                    // Created on first read, with this item as the bound component, so bindings
                    // added in the designer or in code have somewhere to go.
                    _DataBindings = new ControlBindingsCollection(this);
                }
                return _DataBindings;
            }
        }
    }

    /// <summary>
    /// Disposes the text boxes of a tool strip together with the strip, which the tool strip
    /// does not do for the boxes' hosted controls.
    /// </summary>
    public static class ToolStripTextBoxDisposeHelper
    {
        public static void CreateToolStripDisposeHelpers(ToolStrip strip)
        {
            // Call this once per strip after its items exist. The handler reads the strip's items
            // when the strip is disposed, not at the time of this call.
            strip.Disposed += delegate
            {
                // The items are copied to a list first, because disposing an item removes it from
                // strip.Items, which would break enumeration of the live collection.
                foreach (ToolStripItem item in new List<ToolStripItem>(GetItems(strip)))
                {
                    // Only text boxes are disposed; other items are left to the strip's own
                    // disposal.
                    if (item is ToolStripTextBox && !item.IsDisposed)
                    {
                        item.Dispose();
                    }
                }
            };
        }

        private static IEnumerable<ToolStripItem> GetItems(ToolStrip strip)
        {
            foreach (ToolStripItem item in strip.Items)
            {
                yield return item;
            }
        }
    }

    /// <summary>
    /// Keeps the program's main windows, so that all other open forms can be closed at once, for
    /// example when the user changes.
    /// </summary>
    public class FormsManager
    {
        /// <summary>
        /// Created on first read of Instance, without any locking, and shared by every caller after
        /// that.
        /// </summary>
        private static FormsManager _Instance;
        private List<Form> registeredForms = new List<Form>();

        private FormsManager()
        {
        }

        public static FormsManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FormsManager();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// A registered form stays open when the others are closed.
        /// </summary>
        public void RegisterForm(Form form)
        {
            if (!registeredForms.Contains(form))
            {
                registeredForms.Add(form);
                // The Contains check prevents duplicates and a second Disposed handler. Removal on
                // disposal keeps the list from holding forms that are gone.
                form.Disposed += delegate { registeredForms.Remove(form); };
            }
        }

        /// <summary>
        /// Closes every open form except the registered ones and keep; false when a form refused
        /// to close.
        /// </summary>
        public bool CloseAllForms(Form keep)
        {
            // keep may be null, in which case only the registered forms stay open.
            List<Form> toClose = new List<Form>();
            // The forms are collected first, because closing a form removes it from
            // Application.OpenForms, and changing that collection during the loop would break the
            // enumeration.
            foreach (Form form in Application.OpenForms)
            {
                if (form != keep && !registeredForms.Contains(form))
                {
                    toClose.Add(form);
                }
            }
            bool allClosed = true;
            foreach (Form form in toClose)
            {
                // A form in the list may already be disposed by the time it is reached, for
                // example an owned form closed along with its owner earlier in the loop.
                if (form.IsDisposed)
                {
                    continue;
                }
                form.Close();
                // A form whose FormClosing handler cancels stays visible and undisposed and makes
                // the result false. The remaining forms are still closed.
                if (!form.IsDisposed && form.Visible)
                {
                    allClosed = false;
                }
            }
            return allClosed;
        }
    }

    /// <summary>
    /// The drag image of a tree node being dragged, through the common controls' image list drag
    /// functions. Where they are missing (Mono on Linux) nothing is drawn and the drag itself
    /// still works.
    /// </summary>
    public static class DragHelper
    {
        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag")]
        private static extern bool NativeBeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag")]
        private static extern void NativeEndDrag();

        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_DragEnter")]
        private static extern bool NativeDragEnter(IntPtr hwndLock, int x, int y);

        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")]
        private static extern bool NativeDragLeave(IntPtr hwndLock);

        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove")]
        private static extern bool NativeDragMove(int x, int y);

        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_DragShowNolock")]
        private static extern bool NativeDragShowNolock(bool fShow);

        /// <summary>
        /// Starts true only on the Windows NT family. Mono on Linux reports a Unix platform, so no
        /// native call is ever tried there.
        /// </summary>
        private static bool available = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Runs one native call. A missing library or entry point turns the helper off for the rest
        /// of the process, and every later call returns false without trying again.
        /// </summary>
        private static bool Call(Func<bool> call)
        {
            if (!available)
            {
                return false;
            }
            try
            {
                return call();
            }
            catch (DllNotFoundException)
            {
                available = false;
            }
            catch (EntryPointNotFoundException)
            {
                available = false;
            }
            return false;
        }

        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
        {
            // Reports success when the native functions are unavailable, so the caller goes ahead
            // with a drag that simply has no image. For example, with available false this is
            // false || true, which is true. On Windows a real native failure still returns false.
            return Call(delegate { return NativeBeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot); }) || !available;
        }

        public static void ImageList_EndDrag()
        {
            // EndDrag returns nothing, so the delegate returns true only to fit Func<bool>.
            Call(delegate { NativeEndDrag(); return true; });
        }

        public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y)
        {
            // Returns false both when the native call fails and when the helpers are unavailable.
            return Call(delegate { return NativeDragEnter(hwndLock, x, y); });
        }

        public static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            return Call(delegate { return NativeDragLeave(hwndLock); });
        }

        public static bool ImageList_DragMove(int x, int y)
        {
            return Call(delegate { return NativeDragMove(x, y); });
        }

        public static bool ImageList_DragShowNolock(bool fShow)
        {
            return Call(delegate { return NativeDragShowNolock(fShow); });
        }
    }

    /// <summary>
    /// Rich text box with an optional formatting toolbar.
    /// </summary>
    public class CtrlRichTextbox : UserControl
    {
        private ToolStrip toolbar;
        private RichTextBox textbox;
        private bool _ShowToolbar = true;

        public CtrlRichTextbox()
        {
            textbox = new RichTextBox();
            textbox.Dock = DockStyle.Fill;
            textbox.BorderStyle = BorderStyle.None;

            toolbar = new ToolStrip();
            toolbar.GripStyle = ToolStripGripStyle.Hidden;
            toolbar.Dock = DockStyle.Top;
            toolbar.Items.Add(CreateStyleButton("B", FontStyle.Bold));
            toolbar.Items.Add(CreateStyleButton("I", FontStyle.Italic));
            toolbar.Items.Add(CreateStyleButton("U", FontStyle.Underline));
            // Toggles bullets for the current selection, or for the line the caret is on.
            ToolStripButton bullets = new ToolStripButton(Properties.Resources.Icon_Bullets_16);
            bullets.Click += delegate { textbox.SelectionBullet = !textbox.SelectionBullet; };
            toolbar.Items.Add(bullets);

            // Order matters: docking is laid out from the back of the z-order forward, so the
            // toolbar, added last, takes the top first and the Fill text box gets the rest. Added
            // the other way round, the text box would fill the whole control and the toolbar would
            // cover it.
            Controls.Add(textbox);
            Controls.Add(toolbar);
        }

        private ToolStripButton CreateStyleButton(string text, FontStyle style)
        {
            ToolStripButton button = new ToolStripButton(text);
            // Each button shows its own style in its caption; for example, the "B" is drawn bold.
            button.Font = new Font(button.Font, style);
            button.Click += delegate
            {
                // SelectionFont is null when the selection mixes fonts. The box's font is used
                // then, so one font is applied across the whole selection.
                Font current = textbox.SelectionFont ?? textbox.Font;
                // XOR flips only this style bit. For example, Bold|Italic ^ Bold gives Italic, and
                // pressing the button again gives Bold|Italic back.
                textbox.SelectionFont = new Font(current, current.Style ^ style);
            };
            return button;
        }

        /// <summary>
        /// The text in rich text format.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RTF
        {
            get { return textbox.Rtf; }
            set { textbox.Rtf = value; }
        }

        [Browsable(false)]
        public RichTextBox Textbox
        {
            // Exposes the inner box for settings this control does not pass through itself.
            get { return textbox; }
        }

        [DefaultValue(true)]
        public bool ShowToolbar
        {
            get { return _ShowToolbar; }
            set
            {
                _ShowToolbar = value;
                // The text box is docked Fill, so it takes over the toolbar's space while the
                // toolbar is hidden.
                toolbar.Visible = value;
            }
        }

        /// <summary>
        /// Read-only text cannot be typed into or restyled from the toolbar.
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return textbox.ReadOnly; }
            set
            {
                textbox.ReadOnly = value;
                // Disabling the whole toolbar blocks the style and bullet buttons, which would
                // otherwise still change read-only text.
                toolbar.Enabled = !value;
            }
        }
    }

    /// <summary>
    /// An entry of the category combo box: the category, its name indented by its depth, and
    /// whether products can be added to it.
    /// </summary>
    public class CtrlCategory_CategoryItem
    {
        /// <summary>
        /// A plain holder filled by the code that builds the combo box. NameWithDepth is not
        /// derived from Name here.
        /// </summary>
        private int? _CategoryId;
        private string _Name;
        private string _NameWithDepth;
        private bool _CanAddProducts;

        public int? CategoryId
        {
            get { return _CategoryId; }
            set { _CategoryId = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string NameWithDepth
        {
            get { return _NameWithDepth; }
            set { _NameWithDepth = value; }
        }

        public bool CanAddProducts
        {
            get { return _CanAddProducts; }
            set { _CanAddProducts = value; }
        }
    }

    /// <summary>
    /// A row of the activation wizard for one of the user's other accounts: its email and a box
    /// for its password. With the password given, the account can be merged into the first one.
    /// </summary>
    public class CtrlActivationMergeAcctFields : UserControl
    {
        private Label lblToEmail;
        private TextBox txtPassword;
        private Label lblResult;
        private string _FromEmail;
        private string _FromPwd;

        public CtrlActivationMergeAcctFields()
        {
            // The layout is fixed in pixels: the email from x 3 to 203, the password box from 206
            // to 346, and the result from 352 onward. A Height of 27 fits the 20 pixel box placed
            // at y 3.
            lblToEmail = new Label();
            lblToEmail.AutoEllipsis = true;
            lblToEmail.Location = new Point(3, 6);
            lblToEmail.Size = new Size(200, 15);
            txtPassword = new TextBox();
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.Location = new Point(206, 3);
            txtPassword.Size = new Size(140, 20);
            lblResult = new Label();
            lblResult.AutoSize = true;
            lblResult.Location = new Point(352, 6);
            Controls.Add(lblToEmail);
            Controls.Add(txtPassword);
            Controls.Add(lblResult);
            Height = 27;
        }

        /// <summary>
        /// FromEmail and FromPwd must be set before DoMerge, which passes them to the service
        /// exactly as given.
        /// </summary>
        public string FromEmail
        {
            get { return _FromEmail; }
            set { _FromEmail = value; }
        }

        public string FromPwd
        {
            get { return _FromPwd; }
            set { _FromPwd = value; }
        }

        /// <summary>
        /// The account to merge into FromEmail's.
        /// </summary>
        public string ToEmail
        {
            get { return lblToEmail.Text; }
            set { lblToEmail.Text = value; }
        }

        /// <summary>
        /// Whether the user gave this account's password.
        /// </summary>
        public bool IsMergeable()
        {
            // Any non-empty text counts, even a lone space.
            return txtPassword.Text.Length > 0;
        }

        /// <summary>
        /// Asks the account service to merge the account; the row tells whether it did.
        /// </summary>
        public bool DoMerge()
        {
            // The service call runs on the calling thread, so the form waits until it returns.
            bool merged = WSProxy.MergeinFlowAccounts(FromEmail, FromPwd, ToEmail, txtPassword.Text);
            // The result label is set on success and on failure alike, so it always shows the
            // latest attempt.
            lblResult.Text = LanguageHelper.GetResource(merged ? "Merged" : "Not merged");
            if (merged)
            {
                // After a merge the box is cleared and disabled, so IsMergeable turns false and
                // the same account is not merged a second time.
                txtPassword.Text = "";
                txtPassword.Enabled = false;
            }
            return merged;
        }
    }
}
