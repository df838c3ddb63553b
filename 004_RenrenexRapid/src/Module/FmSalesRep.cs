/*
 * A dialog lists sales representatives in an editable grid bound to a loaded list, and falls back
 * to an empty list when loading throws. Save clones the list, saves the clone, keeps the returned
 * list, reloads the shared reference table and closes. If any of these steps throws, the exception
 * handler runs and the form stays open. Cancel only closes.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class FmSalesRep : FormWithFormClicked
	{
        #region Private Variables

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private SalesRepItemList list;

	    #endregion

        #region Constructors

        public FmSalesRep()
		{
			SuspendLayout();
			InitializeComponent();
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlEditableListing);

            // A failed load is logged and leaves the grid bound to an empty list, so the form
            // still opens.
            try
            {
                list = SalesRepItemList.LoadSalesRepItemList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                list = SalesRepItemList.EmptySalesRepItemList();
            }
            SalesRepItemListBindingSource.DataSource = list;
            UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);
		}

        #endregion

        #region Event Handlers

        private void bttnSave_Click(object sender, EventArgs e)
        {
            // Grid updates are paused during the save and resumed after the try block, on both
            // success and failure, then ResetBindings refreshes the grid.
            SalesRepItemListBindingSource.RaiseListChangedEvents = false;

            try
            {            
                // Get the cloned item
                var myNewList = list.Clone();

                // Try to make the data persistent
                list = myNewList.Save();
                // Reached only when Save returns, so a failed save neither reloads nor closes.
                SalesRepReferenceTable.Instance.Load();

                Close();
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }

            SalesRepItemListBindingSource.RaiseListChangedEvents = true;
            SalesRepItemListBindingSource.ResetBindings(false);
        }

		private void bttnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Only logs the cell position and exception.
        /// </summary>
        private void ctrlEditableListing_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
            log.Warn("DGV Error in One of the References DGV Start -------------");
            log.Warn(" Col : "+e.ColumnIndex + "  , Row : "+e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DGV Error in One of the References DGV End   -------------");                    
        }
        #endregion
    }
}
