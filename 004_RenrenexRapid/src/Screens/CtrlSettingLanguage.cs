/*
 * Loads the editable texts of the language chosen in the combo box into a grid whose second column
 * holds the user's wording. Choosing a language reloads the texts. The link opens the language
 * list and reloads everything afterwards, and the find box hides rows that do not match.
 * SelectResource jumps to one text and loads first if the page has not been shown. SaveLanguages
 * saves the changes and refreshes the labels on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The language page of the settings: the texts of the program in a chosen language, each with
	/// its default and the user's own wording. A label's "customize" menu opens this page on that
	/// label's text; the settings form saves the wording with the other settings.
	/// </summary>
	public class CtrlSettingLanguage : BaseUserControl
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private LanguageResourceEditableList _Resources;
		/// <summary>
		/// Set while the combo box is refilled, so that its SelectedIndexChanged does not load the
		/// texts midway.
		/// </summary>
		private bool _loadingLanguages;

		private IContainer components;
		private BindingSource resourcesBindingSource;
		private CtrlCustomPanel ctrlPagePanel;
		private ComboBox cboLanguage;
		private LinkLabel lnkLanguages;
		private Label lblFind;
		private CtrlStyledTextBox txtFind;
		private DataGridView ctrlResourceList;

		public CtrlSettingLanguage()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode)
			{
				LoadLanguages();
			}
			UILanguage.RegisterAndUpdateAll(this);
		}

		private void LoadLanguages()
		{
			_loadingLanguages = true;
			// Clearing first makes the box take the cache list again even when it is the same
			// list, so languages changed in FmLanguage appear.
			cboLanguage.DataSource = null;
			cboLanguage.DataSource = LanguageCacheListManager.Instance.Cache;
			cboLanguage.SelectedValue = LanguageHelper.CurrentLanguageId;
			_loadingLanguages = false;
			LoadResources();
		}

		/// <summary>
		/// Loads the texts of the chosen language; changes not yet saved are dropped.
		/// </summary>
		private void LoadResources()
		{
			// With no language selected nothing loads, and any previous list stays.
			if (!(cboLanguage.SelectedValue is int))
			{
				return;
			}
			try
			{
				GenLanguageResourceEditableList.Criteria criteria = new GenLanguageResourceEditableList.Criteria();
				criteria.LanguageId = (int)cboLanguage.SelectedValue;
				_Resources = LanguageResourceEditableList.GetLanguageResourceEditableList(criteria);
				resourcesBindingSource.DataSource = _Resources;
				resourcesBindingSource.ResetBindings(false);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		/// <summary>
		/// Selects the text shown as resourceText, so that its wording can be changed.
		/// </summary>
		public void SelectResource(string resourceText)
		{
			if (_Resources == null)
			{
				LoadLanguages();
			}
			// A text with no key of its own is looked up as its own key.
			string key = LanguageHelper.GetResourceKeyByValue(resourceText) ?? resourceText;
			// An empty find box shows every row, so a hidden match can still be selected.
			txtFind.Text = string.Empty;
			foreach (DataGridViewRow row in ctrlResourceList.Rows)
			{
				LanguageResource resource = row.DataBoundItem as LanguageResource;
				// The first row whose key or either wording matches becomes current on its Your
				// Text cell and is scrolled to the top. With no match, the selection is left as it
				// was.
				if (resource != null && (resource.ResourceKey == key || resource.CustomValue == resourceText || resource.DefaultValue == resourceText))
				{
					ctrlResourceList.CurrentCell = row.Cells[customValueColumnIndex];
					ctrlResourceList.FirstDisplayedScrollingRowIndex = row.Index;
					ctrlResourceList.Focus();
					return;
				}
			}
		}

		/// <summary>
		/// Saves the changed wording and shows it on the open screens.
		/// </summary>
		public void SaveLanguages()
		{
			if (_Resources == null || !_Resources.IsDirty)
			{
				return;
			}
			// Commits the cell being edited and then the binding source, so the typed wording is
			// in the list when it is saved.
			ctrlResourceList.EndEdit();
			resourcesBindingSource.EndEdit();
			// The list returned by Save becomes the grid's source. The helper then reloads its
			// texts, and the labels of saved controls are rewritten.
			_Resources = _Resources.Clone().Save();
			resourcesBindingSource.DataSource = _Resources;
			LanguageHelper.Instance.LoadResources();
			UILanguage.UpdateSavedControlsLabels();
		}

		private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_loadingLanguages)
			{
				LoadResources();
			}
		}

		private void lnkLanguages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (FmLanguage fm = new FmLanguage())
			{
				fm.ShowDialog(ParentForm);
			}
			LoadLanguages();
		}

		/// <summary>
		/// Shows only the rows whose default or own wording holds the text typed.
		/// </summary>
		private void txtFind_TextChanged(object sender, EventArgs e)
		{
			string find = txtFind.Text.Trim();
			CurrencyManager manager = (CurrencyManager)BindingContext[resourcesBindingSource];
			// Binding is suspended while rows are hidden, because a bound grid will not hide the
			// row at the currency manager's position.
			manager.SuspendBinding();
			foreach (DataGridViewRow row in ctrlResourceList.Rows)
			{
				LanguageResource resource = row.DataBoundItem as LanguageResource;
				// Null wording counts as empty, and matching ignores case, so "ord" shows a row
				// reading "Sales Order".
				row.Visible = resource == null || find.Length == 0
					|| (resource.DefaultValue ?? string.Empty).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0
					|| (resource.CustomValue ?? string.Empty).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0;
			}
			manager.ResumeBinding();
		}

		/// <summary>
		/// The Your Text column, the second of the two columns added below.
		/// </summary>
		private const int customValueColumnIndex = 1;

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
			resourcesBindingSource = new BindingSource(components);
			ctrlPagePanel = SettingPageLayout.NewPagePanel();
			cboLanguage = new ComboBox();
			lnkLanguages = new LinkLabel();
			lblFind = new Label();
			txtFind = new CtrlStyledTextBox();
			ctrlResourceList = GridColumns.NewGrid("ctrlResourceList", new Point(15, 110), new Size(680, 380));
			((ISupportInitialize)resourcesBindingSource).BeginInit();
			((ISupportInitialize)ctrlResourceList).BeginInit();
			ctrlPagePanel.SuspendLayout();
			SuspendLayout();

			resourcesBindingSource.DataSource = typeof(LanguageResource);

			SettingPageLayout.AddHeading(ctrlPagePanel, "lblLanguageHeading", "Language", 15, 15, 300);
			SettingPageLayout.AddLabel(ctrlPagePanel, "Language", "Language", 15, 45);
			// 
			// cboLanguage
			// 
			ScreenStyle.ComboBox(cboLanguage, "cboLanguage", new Point(165, 45), 200);
			cboLanguage.DisplayMember = "Name";
			cboLanguage.ValueMember = "LanguageId";
			cboLanguage.SelectedIndexChanged += cboLanguage_SelectedIndexChanged;
			ctrlPagePanel.Controls.Add(cboLanguage);
			// 
			// lnkLanguages
			// 
			ScreenStyle.Link(lnkLanguages, "lnkLanguages", "Add or change languages", new Point(380, 49), new Size(200, 16));
			lnkLanguages.LinkClicked += lnkLanguages_LinkClicked;
			ctrlPagePanel.Controls.Add(lnkLanguages);
			// 
			// lblFind / txtFind
			// 
			ScreenStyle.Label(lblFind, "lblFind", "Find text", new Point(15, 79), new Size(145, 15));
			ctrlPagePanel.Controls.Add(lblFind);
			ScreenStyle.TextBox(txtFind, "txtFind", new Point(165, 75), 200);
			txtFind.TextChanged += txtFind_TextChanged;
			ctrlPagePanel.Controls.Add(txtFind);
			// 
			// ctrlResourceList
			// 
			ctrlResourceList.AllowUserToAddRows = false;
			ctrlResourceList.AllowUserToDeleteRows = false;
			ctrlResourceList.DataSource = resourcesBindingSource;
			ctrlResourceList.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { log.Warn("Language grid error", e.Exception); };
			GridColumns.AddText(ctrlResourceList, "DefaultValue", "Default Text", 320, true);
			GridColumns.AddText(ctrlResourceList, "CustomValue", "Your Text", 320, false);
			ctrlPagePanel.Controls.Add(ctrlResourceList);

			Controls.Add(ctrlPagePanel);
			Name = "CtrlSettingLanguage";
			Size = new Size(730, 520);
			((ISupportInitialize)resourcesBindingSource).EndInit();
			((ISupportInitialize)ctrlResourceList).EndInit();
			ctrlPagePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
