using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The document numbers page of the settings: the prefix, next number (with its leading zeroes)
	/// and suffix that each kind of document is numbered with, with a preview of the next number. The settings
	/// form saves DocNoList apart from the other settings and reloads it after a conflict.
	/// </summary>
	public class CtrlSettingDocumentNumbers : BaseUserControl
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private DocNoFormatEditableList _DocNoList;

		private IContainer components;
		private BindingSource docNoListBindingSource;
		private CtrlCustomPanel ctrlPagePanel;
		private DataGridView ctrlDocNoList;

		public CtrlSettingDocumentNumbers()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode && _DocNoList == null)
			{
				RefreshDocNoList();
			}
			UILanguage.RegisterAndUpdateAll(this);
		}

		public DocNoFormatEditableList DocNoList
		{
			get { return _DocNoList; }
			set
			{
				_DocNoList = value;
				docNoListBindingSource.DataSource = _DocNoList;
				docNoListBindingSource.ResetBindings(false);
			}
		}

		/// <summary>
		/// Loads the formats as they are stored now, dropping changes not yet saved.
		/// </summary>
		public void RefreshDocNoList()
		{
			try
			{
				DocNoList = DocNoFormatEditableList.GetDocNoFormatEditableList();
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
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
			docNoListBindingSource = new BindingSource(components);
			ctrlPagePanel = SettingPageLayout.NewPagePanel();
			ctrlDocNoList = GridColumns.NewGrid("ctrlDocNoList", new Point(15, 45), new Size(620, 300));
			((ISupportInitialize)docNoListBindingSource).BeginInit();
			((ISupportInitialize)ctrlDocNoList).BeginInit();
			ctrlPagePanel.SuspendLayout();
			SuspendLayout();

			docNoListBindingSource.DataSource = typeof(DocNoFormat);

			SettingPageLayout.AddHeading(ctrlPagePanel, "lblDocNoHeading", "Document Numbers", 15, 15, 500);
			// 
			// ctrlDocNoList
			// 
			ctrlDocNoList.AllowUserToAddRows = false;
			ctrlDocNoList.AllowUserToDeleteRows = false;
			ctrlDocNoList.DataSource = docNoListBindingSource;
			ctrlDocNoList.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { log.Warn("Document number grid error", e.Exception); };
			// Each row is named by its document type, the value of DocNoTypes its id holds.
			DataGridViewColumn documentColumn = GridColumns.AddText(ctrlDocNoList, "DocNoFormatId", "Document", 120, true);
			ctrlDocNoList.CellFormatting += delegate(object sender, DataGridViewCellFormattingEventArgs e)
			{
				if (e.ColumnIndex == documentColumn.Index && e.Value is int)
				{
					e.Value = LanguageHelper.GetResource(Regex.Replace(((DocNoFormatEditableList.DocNoTypes)e.Value).ToString(), "(\\B[A-Z])", " $1"));
					e.FormattingApplied = true;
				}
			};
			GridColumns.AddText(ctrlDocNoList, "Preview", "Next Document Number", 170, true);
			GridColumns.AddText(ctrlDocNoList, "Prefix", "Prefix", 100, false);
			// The number with its leading zeroes, which the preview reads; it sets NextNumber and
			// MinDigits.
			GridColumns.AddText(ctrlDocNoList, "CombinedNextNumber", "Next Number", 110, false);
			GridColumns.AddText(ctrlDocNoList, "Suffix", "Suffix", 100, false);
			ctrlPagePanel.Controls.Add(ctrlDocNoList);

			Controls.Add(ctrlPagePanel);
			Name = "CtrlSettingDocumentNumbers";
			Size = new Size(730, 400);
			((ISupportInitialize)docNoListBindingSource).EndInit();
			((ISupportInitialize)ctrlDocNoList).EndInit();
			ctrlPagePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
