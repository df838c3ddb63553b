/*
 * Base for listing screens that show a record list in the first pane of a split container and its
 * details in the second. A registered picture button, or a left double-click on a row, switches
 * between the full list and the list with details through Show. Show keeps the panel state in the
 * field and in the column settings manager, then reloads the column settings. Many virtual members
 * throw NotImplementedException, so derived listings supply them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Base.Properties;

namespace Renrenex.Rapid.Base
{
	using Resources = Renrenex.Rapid.Base.Properties.Resources;
	/// <summary>
	/// Description for BaseListingControl.
	/// </summary>
	public class BaseListingControl : BaseUserControl, ICtrlListing, IAllowNavigateAway
	{
		/// <summary>
		/// Starts as FullListing; the constructor then sets the real start state through the
		/// property.
		/// </summary>
		private ShowPanel nowShowing = ShowPanel.FullListing;
		private AdvancedColumnSettingsManager _ColumnSettingsManager = new AdvancedColumnSettingsManager();

		/// <summary>
		/// Holds the search panel's width from the last SizeChanged, so the next one can resize its
		/// fields by the difference.
		/// </summary>
		protected int oldSearchPanelWidth = -1; //I changed this for the PO Datagrid

		public BaseListingControl()
		{
			// This virtual call reaches a derived override before the derived constructor body
			// runs. The setter also reaches the column settings manager, which the field
			// initializer has already created.
			NowShowing = HasDetailPanel ? ShowPanel.PartialListingWithDetails : ShowPanel.FullListing;
		}

		// This function needs to update the FilteredSortList view properly.
		public virtual void RefreshWholeList(bool userTriggered){
			throw new NotImplementedException();
		}
		protected override void Dispose(bool disposing)
		{
			// The manager is disposed only on explicit disposal; the setter accepts null, hence
			// the check.
			if (disposing && this.ColumnSettingsManager != null)
				ColumnSettingsManager.Dispose();

			base.Dispose(disposing);
		}
		
		// derived classes must expose the data grid so we can properly enable
		// and disable the newer style data grid implementations.
		public virtual RenrenexDataGridView CtrlListingTable { get { return null; } }

		protected virtual String ListingObjectNameSingular
		{
			get { throw new NotImplementedException(); }
		}
		protected virtual String ListingObjectNamePlural
		{
			get { throw new NotImplementedException(); }
		}

		protected virtual String DefaultSortPropertyName
		{
			get { throw new NotImplementedException(); }
		}

		protected virtual SortOrder DefaultSortOrder
		{
			get{ throw new NotImplementedException(); }
		}


		internal static ListSortDirection SortOrderToListSortDirection(SortOrder so)
		{
			// Anything but Ascending, SortOrder.None included, maps to Descending.
			return so == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
		}

		/// <summary>
		/// Picks the start panel, and when false lets AllowNavigateAway answer true.
		/// </summary>
		protected virtual bool HasDetailPanel
		{
			get { return true; }
		}

		protected virtual SplitContainer CtrlMainSplitPanel
		{
			get { return null; }
		}

		public virtual NavigationResult ShowRecord(int id)
		{
			return ShowRecord(id, false);
		}
		public virtual NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
		{
			throw new NotImplementedException();
		}
		public virtual NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			throw new NotImplementedException();
		}
	 
		public virtual NavigationResult NewRecord()
		{
			throw new NotImplementedException();
		}
		public virtual NavigationResult NewRecord(bool updateUIBackForwardButton)
		{
			throw new NotImplementedException();
		}
		public virtual NavigationResult NewRecord( bool preAuthorizeNavigateAway, bool updateUIBackForwardButton )
		{
			throw new NotImplementedException();
		}

		public virtual void RefreshCacheAndListingAsync() {
			throw new NotImplementedException();				
		}

	// UI Panel managers...
        public ShowPanel NowShowing
		{
			get { return nowShowing; }
			// Private so the panel state changes only through the constructor and Show; the
			// manager's copy is kept in step and skipped when it was set to null.
			private set 
			{
				nowShowing = value;
				if (this._ColumnSettingsManager != null)
					this._ColumnSettingsManager.NowShowing = value;
			}
		}

		public AdvancedColumnSettingsManager ColumnSettingsManager
		{
			get { return _ColumnSettingsManager; }
			set { _ColumnSettingsManager = value; }
		}

		private PictureBox bttnLeftRight = null;
		/// <summary>
		/// The button starts with the expand image, which matches the list-with-details state.
		/// </summary>
		protected void RegisterLeftRightBttn(PictureBox bttn){
			bttnLeftRight = bttn;
			bttnLeftRight.Click+=new EventHandler(bttnLeftRight_Click);
			bttnLeftRight.Image = Resources.NewIcon_Listing_Table_Expand;
			bttnLeftRight.SizeMode = PictureBoxSizeMode.CenterImage;
		}
		private void bttnLeftRight_Click(object sender, EventArgs e)
		{
			if (NowShowing == ShowPanel.PartialListingWithDetails)
				Show(ShowPanel.FullListing);
			else
				Show(ShowPanel.PartialListingWithDetails);
		}

		public void Show(ShowPanel show){
			// A repeat request returns early and does not reload the column settings.
			if ( this.NowShowing == show )
				return;

			switch ( show )
			{
				case ShowPanel.FullListing:
					// The base CtrlMainSplitPanel returns null, so a listing that changes panels
					// needs to override it.
					CtrlMainSplitPanel.Panel1Collapsed = false;
					CtrlMainSplitPanel.Panel2Collapsed = true;
					if (bttnLeftRight != null)
						bttnLeftRight.Image = Resources.NewIcon_Listing_Table_Collapse;
					break;
				case ShowPanel.PartialListingWithDetails:
					CtrlMainSplitPanel.Panel1Collapsed = false;
					CtrlMainSplitPanel.Panel2Collapsed = false;
					if (bttnLeftRight != null)
						bttnLeftRight.Image = Resources.NewIcon_Listing_Table_Expand;
					break;
			}
			// Only applies when RegisterLeftRightBttn has been called.
			if (this.bttnLeftRight != null) this.bttnLeftRight.SizeMode = PictureBoxSizeMode.CenterImage;
			NowShowing = show;

            
			// Runs after NowShowing is set, so the manager loads settings for the new state.
			this.ColumnSettingsManager.LoadColumnSettings();
		}
		protected void base_ctrlListingTable_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A RowIndex of -1 is the header row, so header double-clicks are ignored.
			if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
				this.Show(ShowPanel.PartialListingWithDetails); //always expand (can't expand if there's a sort happening)
		}

        protected virtual void base_ctrlSearchPanel_SizeChanged(object sender, EventArgs e) {
			
			Panel panel = (sender as Panel);
			if (panel == null)
				return;
            // For a panel going from 300 to 340 wide, the change is 40 and each matching field
            // grows by 40; a shrink gives a negative change.
            int widthSizeChange = panel.Width - oldSearchPanelWidth;

			foreach (Control ctrl in panel.Controls)
			{
				// Only direct children of the panel are resized; fields inside nested containers
				// keep their width.
				if (ctrl is TextBox || ctrl is ComboBox || ctrl is IResizeToPanel)
						ctrl.Width = ctrl.Width + widthSizeChange;
			}


            oldSearchPanelWidth = panel.Width;
		}

		#region IAllowNavigateAway Members
		public virtual bool AllowNavigateAway()
		{
			// With no detail panel there are no edits to lose; otherwise a derived class answers,
			// since the base throws.
			if (this.HasDetailPanel == false)
				return true;

			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
