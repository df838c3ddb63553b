/*
 * A text-box grid column whose Visible follows the company preference ShowSublocation, except in
 * design mode. The preference is applied at construction, again at EndInit once the designer has
 * set properties, and whenever OptionControlsManager calls RefreshUIFromCompanyOrPersonalOptions.
 * The cell template is limited to CtrlDGVTextBoxCell.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Module;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
    public class CtrlDGVSublocationDisplay : DataGridViewColumn, IControlByOptions, ISupportInitialize
    {

        public CtrlDGVSublocationDisplay()
            : base(new CtrlDGVTextBoxCell())
        {
            // Matches the DefaultValueAttribute on SortMode below, so the designer treats
            // Automatic as the default.
            SortMode = DataGridViewColumnSortMode.Automatic;
            
            OptionControlsManager.Instance.RegisterOptionControls(this);
            UpdateSublocation();
        }

        private bool isDisposed;
        public bool IsDisposed
        {
            get
            {
                return isDisposed;
            }
            set
            {
                isDisposed = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                this.IsDisposed = true;
            }
        }

        private void UpdateSublocation()
        {
            if (!BaseUserControl.DesignMode)
            {
                Visible = ((GenCompanyPreferences)CompanyPreferences.Instance).ShowSublocation;
            }
        }
        #region Property Publishing
        [System.ComponentModel.DefaultValueAttribute(System.Windows.Forms.DataGridViewColumnSortMode.Automatic)]
        public new System.Windows.Forms.DataGridViewColumnSortMode SortMode
        {
            get
            {
                return base.SortMode;
            }
            set
            {
                base.SortMode = value;
            }
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Passes when the template's runtime type is CtrlDGVTextBoxCell or a type it
                // derives from; a subclass of CtrlDGVTextBoxCell throws. Null is accepted.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(CtrlDGVTextBoxCell)))
                {
                    throw new InvalidCastException("Must be a CtrlDGVTextBoxCell");
                }
                base.CellTemplate = value;
            }
        }
        #endregion

        #region IControlByOptions Members

        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            UpdateSublocation();
        }

        #endregion

        public void BeginInit()
        {
        }

        /// <summary>
        /// Reapplies visibility after designer initialization, which may have set Visible from
        /// serialized values.
        /// </summary>
        public void EndInit()
        {
            UpdateSublocation();
        }
    }
}
