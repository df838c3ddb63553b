using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Shows or hides the rows of a column of controls and moves the shown ones up into the first
    /// rows, so no gaps are left. Given a container, the container shrinks by the hidden rows.
    /// </summary>
    public class ControlHider
    {
        private Control[] controls;
        private int[] slotTops;
        private int pitch;
        private Control container;
        private int containerHeight;
        private Dictionary<Control, List<Control>> associations = new Dictionary<Control, List<Control>>();
        private Dictionary<Control, int> originalTops = new Dictionary<Control, int>();
        private Control lastStretched;
        private int lastStretchedHeight;

        public ControlHider(params Control[] controls)
            : this(controls, null)
        {
        }

        /// <summary>
        /// The controls in their row order; container, when not null, is resized with the rows.
        /// </summary>
        public ControlHider(Control[] controls, Control container)
        {
            this.controls = controls;
            this.container = container;
            slotTops = new int[controls.Length];
            for (int i = 0; i < controls.Length; i++)
            {
                slotTops[i] = controls[i].Top;
                originalTops[controls[i]] = controls[i].Top;
            }
            pitch = controls.Length > 1 ? Math.Abs(slotTops[1] - slotTops[0]) : (controls.Length > 0 ? controls[0].Height : 0);
            if (container != null)
            {
                containerHeight = container.Height;
            }
        }

        /// <summary>
        /// Space between two rows: the row pitch less the first control's height.
        /// </summary>
        public int SpacingHeight
        {
            get { return controls.Length > 0 ? Math.Max(0, pitch - controls[0].Height) : 0; }
        }

        /// <summary>
        /// Makes another control follow a row's control: it shows, hides and moves with it.
        /// </summary>
        public void AddAssociation(Control rowControl, Control associated)
        {
            List<Control> list;
            if (!associations.TryGetValue(rowControl, out list))
            {
                list = new List<Control>();
                associations[rowControl] = list;
            }
            list.Add(associated);
            originalTops[associated] = associated.Top;
        }

        public int ShowHideControls(bool[] show)
        {
            bool?[] flags = new bool?[show.Length];
            for (int i = 0; i < show.Length; i++)
            {
                flags[i] = show[i];
            }
            return ShowHideControls(flags, false);
        }

        public int ShowHideControls(bool?[] show)
        {
            return ShowHideControls(show, false);
        }

        /// <summary>
        /// Shows row i when show[i] is true and hides it when false; null leaves the row as it is.
        /// stretchLast lets the last shown control grow down to the bottom of the last row. Returns
        /// the height from the first row's top to the last shown row's bottom.
        /// </summary>
        public int ShowHideControls(bool?[] show, bool stretchLast)
        {
            if (lastStretched != null)
            {
                lastStretched.Height = lastStretchedHeight;
                lastStretched = null;
            }

            int slot = 0;
            Control last = null;
            for (int i = 0; i < controls.Length; i++)
            {
                Control c = controls[i];
                bool visible = (i < show.Length && show[i] != null) ? show[i].Value : c.Visible;
                SetVisible(c, visible);
                if (!visible)
                {
                    continue;
                }
                int top = slotTops[Math.Min(slot, slotTops.Length - 1)];
                MoveRow(c, top);
                last = c;
                slot++;
            }

            if (stretchLast && last != null && controls.Length > 0)
            {
                Control bottom = controls[controls.Length - 1];
                int bottomEdge = slotTops[slotTops.Length - 1] + bottom.Height;
                lastStretched = last;
                lastStretchedHeight = last.Height;
                last.Height = Math.Max(last.Height, bottomEdge - last.Top);
            }

            if (container != null)
            {
                container.Height = containerHeight - (controls.Length - slot) * pitch;
            }

            if (slot == 0 || controls.Length == 0)
            {
                return 0;
            }
            return (last.Top + last.Height) - slotTops[0];
        }

        private void SetVisible(Control c, bool visible)
        {
            c.Visible = visible;
            List<Control> list;
            if (associations.TryGetValue(c, out list))
            {
                foreach (Control a in list)
                {
                    a.Visible = visible;
                }
            }
        }

        private void MoveRow(Control c, int top)
        {
            int delta = top - originalTops[c];
            c.Top = top;
            List<Control> list;
            if (associations.TryGetValue(c, out list))
            {
                foreach (Control a in list)
                {
                    a.Top = originalTops[a] + delta;
                }
            }
        }
    }

    /// <summary>
    /// Tree view whose node labels are edited with BeginEdit and checked through
    /// ValidateLabelEdit before they are accepted.
    /// </summary>
    public class CtrlTreeView : TreeView
    {
        /// <summary>
        /// Raised with the edited label; Cancel keeps the node in edit.
        /// </summary>
        public event EventHandler<ValidateLabelEditEventArgs> ValidateLabelEdit;

        /// <summary>
        /// Starts editing the selected node's label.
        /// </summary>
        public void BeginEdit()
        {
            if (SelectedNode == null)
            {
                return;
            }
            LabelEdit = true;
            SelectedNode.BeginEdit();
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            // A null label means the edit was cancelled, which needs no check.
            if (e.Label != null && ValidateLabelEdit != null)
            {
                ValidateLabelEditEventArgs args = new ValidateLabelEditEventArgs(e.Label);
                ValidateLabelEdit(this, args);
                if (args.Cancel)
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
            }
            base.OnAfterLabelEdit(e);
        }
    }
}
