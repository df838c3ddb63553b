using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// A note the user places on an order: a coloured box with text that can be moved by its top
    /// strip, resized by its lower right corner, recoloured and deleted from its menu.
    /// </summary>
    public class CtrlStickyNote : UserControl
    {
        /// <summary>
        /// Stored with the note as an int, so the order must stay.
        /// </summary>
        public enum Colour
        {
            Yellow,
            Green,
            Blue,
            Pink
        }

        private const int StripHeight = 14;
        private const int GripSize = 10;

        private static readonly Color[] NoteColours = new Color[]
        {
            Color.FromArgb(255, 255, 160),
            Color.FromArgb(200, 245, 190),
            Color.FromArgb(190, 225, 255),
            Color.FromArgb(255, 205, 225)
        };

        private StickyManager _Manager;
        private TextBox textBox;
        private ContextMenuStrip menu;
        private Colour _CurrentColour = Colour.Yellow;
        private int _StickyNoteId;
        private bool _IsEnabledForEdit = true;
        private Point dragStart;
        private bool moving;
        private bool resizing;

        internal CtrlStickyNote(StickyManager manager)
        {
            _Manager = manager;

            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(2, StripHeight, 2, GripSize);
            MinimumSize = new Size(60, 40);
            Size = new Size(150, 110);

            textBox = new TextBox();
            textBox.Multiline = true;
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            Controls.Add(textBox);

            menu = new ContextMenuStrip();
            foreach (Colour c in Enum.GetValues(typeof(Colour)))
            {
                Colour colour = c;
                ToolStripMenuItem item = new ToolStripMenuItem(UILanguage.GetUpdatedResource(c.ToString()));
                item.Click += delegate { CurrentColour = colour; };
                menu.Items.Add(item);
            }
            menu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem delete = new ToolStripMenuItem(UILanguage.GetUpdatedResource("Delete Sticky"));
            delete.Click += delegate { if (_IsEnabledForEdit) _Manager.RemoveSticky(this); };
            menu.Items.Add(delete);
            ContextMenuStrip = menu;

            ApplyColour();
        }

        /// <summary>
        /// Id of the saved note; 0 or less for a note not saved yet.
        /// </summary>
        public int StickyNoteId
        {
            get { return _StickyNoteId; }
            set { _StickyNoteId = value; }
        }

        public Colour CurrentColour
        {
            get { return _CurrentColour; }
            set { _CurrentColour = value; ApplyColour(); }
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// A disabled note can still be read but not typed in, moved, resized or deleted.
        /// </summary>
        internal bool IsEnabledForEdit
        {
            get { return _IsEnabledForEdit; }
            set
            {
                _IsEnabledForEdit = value;
                textBox.ReadOnly = !value;
                menu.Enabled = value;
            }
        }

        internal void FocusText()
        {
            textBox.Focus();
        }

        private void ApplyColour()
        {
            int i = (int)_CurrentColour;
            Color c = (i >= 0 && i < NoteColours.Length) ? NoteColours[i] : NoteColours[0];
            BackColor = c;
            textBox.BackColor = c;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(pen, 0, StripHeight - 2, Width, StripHeight - 2);
                for (int k = 3; k < GripSize; k += 3)
                {
                    e.Graphics.DrawLine(pen, Width - k, Height - 1, Width - 1, Height - k);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !_IsEnabledForEdit)
            {
                return;
            }
            dragStart = e.Location;
            resizing = e.X >= Width - GripSize && e.Y >= Height - GripSize;
            moving = !resizing && e.Y < StripHeight;
            BringToFront();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (moving)
            {
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            }
            else if (resizing)
            {
                Size = new Size(Math.Max(MinimumSize.Width, e.X), Math.Max(MinimumSize.Height, e.Y));
            }
            else
            {
                Cursor = (e.X >= Width - GripSize && e.Y >= Height - GripSize) ? Cursors.SizeNWSE
                    : (e.Y < StripHeight ? Cursors.SizeAll : Cursors.Default);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = false;
            resizing = false;
        }
    }

    /// <summary>
    /// The sticky notes shown on one CtrlCustomPanel.
    /// </summary>
    public class StickyManager : IEnumerable<CtrlStickyNote>
    {
        private static readonly Point DefaultLocation = new Point(20, 20);

        private CtrlCustomPanel _Panel;
        private List<CtrlStickyNote> stickies = new List<CtrlStickyNote>();
        private bool _IsShowingStickies = true;
        private bool _IsEnabled = true;

        public StickyManager(CtrlCustomPanel panel)
        {
            _Panel = panel;
        }

        public int Count
        {
            get { return stickies.Count; }
        }

        /// <summary>
        /// Hiding the notes keeps them; they are shown again when this is set back to true.
        /// </summary>
        public bool IsShowingStickies
        {
            get { return _IsShowingStickies; }
            set
            {
                _IsShowingStickies = value;
                foreach (CtrlStickyNote sticky in stickies)
                {
                    sticky.Visible = value;
                }
            }
        }

        /// <summary>
        /// Adds an empty note at the visible top left of the panel, ready to type in.
        /// </summary>
        public CtrlStickyNote InsertSticky(CtrlCustomPanel panel)
        {
            Point location = new Point(DefaultLocation.X - panel.AutoScrollPosition.X, DefaultLocation.Y - panel.AutoScrollPosition.Y);
            CtrlStickyNote sticky = InsertSticky(panel, true, location, 0, 0, CtrlStickyNote.Colour.Yellow, "");
            IsShowingStickies = true;
            sticky.FocusText();
            return sticky;
        }

        /// <summary>
        /// Adds a note; a width or height of 0 keeps the note's default size. A note that is not
        /// shown at once is shown later by the caller.
        /// </summary>
        public CtrlStickyNote InsertSticky(CtrlCustomPanel panel, bool show, Point location, int width, int height, CtrlStickyNote.Colour colour, string text)
        {
            CtrlStickyNote sticky = new CtrlStickyNote(this);
            sticky.Visible = false;
            sticky.Location = location;
            if (width > 0 && height > 0)
            {
                sticky.Size = new Size(width, height);
            }
            sticky.CurrentColour = colour;
            sticky.Text = text;
            sticky.IsEnabledForEdit = _IsEnabled;
            panel.Controls.Add(sticky);
            sticky.BringToFront();
            stickies.Add(sticky);
            if (show && _IsShowingStickies)
            {
                sticky.Show();
            }
            return sticky;
        }

        /// <summary>
        /// Removes every note from the panel; notifyParent also tells the panel's screen of each.
        /// Notes are enabled again for the next record.
        /// </summary>
        public void DeleteAllStickies(CtrlCustomPanel panel, bool notifyParent)
        {
            foreach (CtrlStickyNote sticky in stickies.ToArray())
            {
                if (notifyParent && panel.StickyParent != null)
                {
                    panel.StickyParent.DeleteSticky(sticky);
                }
                panel.Controls.Remove(sticky);
                sticky.Dispose();
            }
            stickies.Clear();
            _IsEnabled = true;
        }

        /// <summary>
        /// Makes every note read-only, for a record the user cannot change.
        /// </summary>
        public void DisableAllStickies()
        {
            _IsEnabled = false;
            foreach (CtrlStickyNote sticky in stickies)
            {
                sticky.IsEnabledForEdit = false;
            }
        }

        internal void RemoveSticky(CtrlStickyNote sticky)
        {
            stickies.Remove(sticky);
            _Panel.Controls.Remove(sticky);
            sticky.Dispose();
        }

        public IEnumerator<CtrlStickyNote> GetEnumerator()
        {
            return stickies.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
