/*
 * Shows the unit-of-measure list in an editable grid, bound through a BindingSource, and saves it
 * when Save & Close is clicked. If loading fails, the error is logged and an empty list is shown
 * instead. Saving works on a clone, reloads UomReferenceTable.Instance and closes the form; any
 * failure goes to the standard exception handler and the form stays open.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    public partial class FmUom : FormWithFormClicked {
        #region Declarations - START

        private UomItemList list;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion // Declarations - END

        #region Constructor(s) - START

        public FmUom() {
            this.SuspendLayout();
            InitializeComponent();
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlEditableListing);
            try {
                // A load failure must not stop the form from opening, so the catch below logs the
                // error and binds an empty list instead.
                list = UomItemList.LoadUomItemList();
            } catch (Exception exception) {
                log.Error(exception);
                list = UomItemList.EmptyUomItemList();
            }

            UomItemListBindingSource.DataSource = list;

            UILanguage.RegisterAndUpdateAll(this);
            this.ResumeLayout(false);
        }

        #endregion // Constructor(s) - END

        #region Event(s) Handling - START

        private void bttnSave_Click(object sender, EventArgs e) {
            // Change notifications stay off while saving and are turned back on below whether the
            // save succeeds or throws.
            UomItemListBindingSource.RaiseListChangedEvents = false;
            try {

                // If Save throws, list is never reassigned and still holds the edited, unsaved
                // items.
                UomItemList clone = list.Clone();
                list = clone.Save();
                UomReferenceTable.Instance.Load();
                Close();
            } catch (Exception exception) {
                StandardExceptionHandler.PublicInstance.HandleException(exception);
            }
            UomItemListBindingSource.RaiseListChangedEvents = true;
            // The grid may have missed changes while notifications were off, so this re-reads the
            // bound data.
            UomItemListBindingSource.ResetBindings(false);
        }

        private void bttnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Handling DataError keeps the grid's default error dialog from showing, so bad cell
        /// values are only logged.
        /// </summary>
        private void ctrlEditableListing_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            log.Warn("DGV Error in One of the References DGV Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DGV Error in One of the References DGV End   -------------");
        }


        #endregion // Event(s) Handling - END
    }
}
