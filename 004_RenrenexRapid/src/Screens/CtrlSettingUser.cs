/*
 * Shows two read-only, single-selection grids: users taken from the user cache, and access groups
 * loaded on demand, along with a check box bound to the login preference. The add and edit
 * buttons, and a double-click on a row, open a modal dialog. After the dialog closes, the page
 * reloads the matching list; for users it first updates the cache so the grid picks up the
 * dialog's changes. The preferences object comes from outside through CompanyPreferences and is
 * bound through the public binding source, so the check box edits that object in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The users page of the settings: the users and access groups, each opened in its own
	/// dialog to add or change it, and whether a single user has to log in. The user list follows
	/// the user cache; the settings form asks for it again when the cache changes.
	/// </summary>
	public class CtrlSettingUser : BaseUserControl
	{
		private CompanyPreferences _CompanyPreferences;

		private IContainer components;
		public BindingSource companyPreferencesBindingSource;
		private CtrlCustomPanel ctrlPagePanel;
		private DataGridView ctrlUserList;
		private DataGridView ctrlAccessGroupList;
		private CtrlStyledButton bttnAddUser;
		private CtrlStyledButton bttnEditUser;
		private CtrlStyledButton bttnAddAccessGroup;
		private CtrlStyledButton bttnEditAccessGroup;

		public CtrlSettingUser()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Skipped in design mode, so the designer never reads the cache or the database.
			if (!DesignMode)
			{
				RefreshUserListingFromCache();
				RefreshAccessGroupListing();
			}
			UILanguage.RegisterAndUpdateAll(this);
		}

		public CompanyPreferences CompanyPreferences
		{
			get { return _CompanyPreferences; }
			set
			{
				_CompanyPreferences = value;
				companyPreferencesBindingSource.DataSource = _CompanyPreferences;
				companyPreferencesBindingSource.ResetBindings(false);
			}
		}

		public void RefreshUserListingFromCache()
		{
			// Clearing the data source first makes the grid rebind even when the cache hands back
			// the same list object.
			ctrlUserList.DataSource = null;
			ctrlUserList.DataSource = UserCacheListManager.Instance.Cache;
		}

		public void RefreshAccessGroupListing()
		{
			try
			{
				ctrlAccessGroupList.DataSource = AccessGroupListingList.GetAccessGroupListAll(new AccessGroupListingCriteria());
			}
			catch (Exception ex)
			{
				// A failed load goes to the shared handler and leaves the grid showing its
				// previous rows.
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private static object GetSelected(DataGridView grid)
		{
			// Returns null when no row is current, which EditUser and EditAccessGroup treat as
			// nothing to edit.
			return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem;
		}

		private void bttnAddUser_Click(object sender, EventArgs e)
		{
			using (DlgSettingUser dlg = new DlgSettingUser())
			{
				dlg.ShowDialog(FmSetting.Instance);
			}
			// The cache is updated whatever the dialog result, and only then does the grid rebind
			// to it.
			UserCacheListManager.Instance.UpdateCache();
			RefreshUserListingFromCache();
		}

		private void EditUser()
		{
			UserCacheObject user = GetSelected(ctrlUserList) as UserCacheObject;
			if (user == null)
			{
				return;
			}
			using (DlgSettingUser dlg = new DlgSettingUser())
			{
				// The selected user's id tells the dialog which user to open.
				dlg.ShowDialog(FmSetting.Instance, user.UserId);
			}
			UserCacheListManager.Instance.UpdateCache();
			RefreshUserListingFromCache();
		}

		private void bttnAddAccessGroup_Click(object sender, EventArgs e)
		{
			using (DlgSettingAccessGroup dlg = new DlgSettingAccessGroup())
			{
				dlg.ShowDialog(FmSetting.Instance);
			}
			RefreshAccessGroupListing();
		}

		private void EditAccessGroup()
		{
			AccessGroupListingObject group = GetSelected(ctrlAccessGroupList) as AccessGroupListingObject;
			if (group == null)
			{
				return;
			}
			using (DlgSettingAccessGroup dlg = new DlgSettingAccessGroup())
			{
				dlg.ShowDialog(FmSetting.Instance, group.AccessGroupId);
			}
			RefreshAccessGroupListing();
		}

		private static DataGridView NewList(string name, Point location, Size size)
		{
			DataGridView grid = GridColumns.NewGrid(name, location, size);
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.MultiSelect = false;
			grid.ReadOnly = true;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			return grid;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			companyPreferencesBindingSource = new BindingSource(components);
			ctrlPagePanel = SettingPageLayout.NewPagePanel();
			ctrlUserList = NewList("ctrlUserList", new Point(15, 45), new Size(420, 220));
			ctrlAccessGroupList = NewList("ctrlAccessGroupList", new Point(15, 330), new Size(420, 150));
			bttnAddUser = new CtrlStyledButton();
			bttnEditUser = new CtrlStyledButton();
			bttnAddAccessGroup = new CtrlStyledButton();
			bttnEditAccessGroup = new CtrlStyledButton();
			((ISupportInitialize)companyPreferencesBindingSource).BeginInit();
			ctrlPagePanel.SuspendLayout();
			SuspendLayout();

			companyPreferencesBindingSource.DataSource = typeof(CompanyPreferences);

			// 
			// users
			// 
			SettingPageLayout.AddHeading(ctrlPagePanel, "lblUsersHeading", "Users", 15, 15, 420);
			GridColumns.AddText(ctrlUserList, "Name", "User Name", 220, false);
			GridColumns.AddCheck(ctrlUserList, "IsAdministrator", "Administrator", 100, false);
			GridColumns.AddCheck(ctrlUserList, "IsActive", "Active", 80, false);
			ctrlUserList.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) EditUser(); };
			ctrlPagePanel.Controls.Add(ctrlUserList);
			ScreenStyle.Button(bttnAddUser, "bttnAddUser", "&Add User", new Point(450, 45));
			bttnAddUser.Click += bttnAddUser_Click;
			ctrlPagePanel.Controls.Add(bttnAddUser);
			ScreenStyle.Button(bttnEditUser, "bttnEditUser", "&Edit User", new Point(450, 75));
			bttnEditUser.Click += delegate { EditUser(); };
			ctrlPagePanel.Controls.Add(bttnEditUser);
			SettingPageLayout.AddCheckBox(ctrlPagePanel, companyPreferencesBindingSource, "RequireLogin", "Ask for a user name and password even with one user", 15, 270, 420);

			// 
			// access groups
			// 
			SettingPageLayout.AddHeading(ctrlPagePanel, "lblAccessGroupsHeading", "Access Groups", 15, 300, 420);
			GridColumns.AddText(ctrlAccessGroupList, "Name", "Access Group", 400, false);
			ctrlAccessGroupList.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) EditAccessGroup(); };
			ctrlPagePanel.Controls.Add(ctrlAccessGroupList);
			ScreenStyle.Button(bttnAddAccessGroup, "bttnAddAccessGroup", "A&dd Group", new Point(450, 330));
			bttnAddAccessGroup.Click += bttnAddAccessGroup_Click;
			ctrlPagePanel.Controls.Add(bttnAddAccessGroup);
			ScreenStyle.Button(bttnEditAccessGroup, "bttnEditAccessGroup", "Ed&it Group", new Point(450, 360));
			bttnEditAccessGroup.Click += delegate { EditAccessGroup(); };
			ctrlPagePanel.Controls.Add(bttnEditAccessGroup);

			// 
			// CtrlSettingUser
			// 
			Controls.Add(ctrlPagePanel);
			Name = "CtrlSettingUser";
			Size = new Size(730, 500);
			((ISupportInitialize)companyPreferencesBindingSource).EndInit();
			ctrlPagePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
