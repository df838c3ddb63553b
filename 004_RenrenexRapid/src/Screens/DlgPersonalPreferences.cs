/*
 * ShowPersonalPreferences has to run on every showing. It takes a fresh clone of the shared
 * settings, fills both combo boxes and rebinds before opening the dialog, so Cancel leaves the
 * shared settings untouched. Save commits pending edits, saves a further clone, and on success the
 * saved result becomes both the dialog's copy and the shared instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The signed-in user's own settings: language, e-mail program and sender details, online help
	/// and anonymous usage reports; it also opens the choices of which order changes are saved back
	/// (DlgSavePreferences). The dialog edits a copy of PersonalPreferences.Instance and
	/// puts the saved copy in its place on Save.
	/// </summary>
	public class DlgPersonalPreferences : FormWithFormClicked
	{
		private static DlgPersonalPreferences instance;

		private PersonalPreferences _PersonalPreferences;

		private IContainer components;
		private BindingSource personalPreferencesBindingSource;
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblLanguage;
		private ComboBox cboLanguage;
		private Label lblLanguageNote;
		private Label lblEmailProgram;
		private ComboBox cboEmailProgram;
		private Label lblEmailFromAddress;
		private CtrlStyledTextBox txtEmailFromAddress;
		private Label lblEmailFooter;
		private CtrlStyledTextBox txtEmailFooter;
		private CheckBox chkUseOnlineHelp;
		private CheckBox chkAllowUsageTracking;
		private CtrlStyledButton bttnSavePreferences;
		private CtrlStyledButton bttnSave;
		private CtrlStyledButton bttnCancel;

		private DlgPersonalPreferences()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// One dialog is kept; a closed one is built again on the next use.
		/// </summary>
		public static DlgPersonalPreferences Instance
		{
			get
			{
				if (instance == null || instance.IsDisposed)
				{
					instance = new DlgPersonalPreferences();
				}
				return instance;
			}
		}

		public void ShowPersonalPreferences(Form owner)
		{
			_PersonalPreferences = PersonalPreferences.Instance.Clone();

			// The data sources are set before the binding source points at the clone, so each
			// bound SelectedValue has items to match against.
			cboLanguage.DataSource = LanguageCacheListManager.Instance.Cache;
			cboEmailProgram.DataSource = EnumEmailProgram.List;
			personalPreferencesBindingSource.DataSource = _PersonalPreferences;
			personalPreferencesBindingSource.ResetBindings(false);

			ShowDialog(owner);
		}

		private void bttnSave_Click(object sender, EventArgs e)
		{
			// Pushes any value still being edited in a control into the bound object before it is
			// copied.
			personalPreferencesBindingSource.EndEdit();
			try
			{
				// Because a second clone is saved, if Save throws, _PersonalPreferences still
				// holds the user's edits, the dialog stays open and the shared instance is
				// unchanged.
				PersonalPreferences copy = _PersonalPreferences.Clone();
				_PersonalPreferences = copy.IsNew ? copy.Save() : copy.Save(true);
				PersonalPreferences.Instance = _PersonalPreferences;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex, _PersonalPreferences);
			}
		}

		private void bttnSavePreferences_Click(object sender, EventArgs e)
		{
			using (DlgSavePreferences dlg = new DlgSavePreferences())
			{
				dlg.ShowDialog(this);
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

		/// <summary>
		/// Makes a drop-down list of 200 by 21 px that allows no typed text, so only bound items
		/// can be chosen.
		/// </summary>
		private static void SetupComboBox(ComboBox comboBox, string name, Point location, string displayMember, string valueMember)
		{
			comboBox.DisplayMember = displayMember;
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.FlatStyle = FlatStyle.Flat;
			comboBox.Font = new Font("Arial", 9f);
			comboBox.Location = location;
			comboBox.Name = name;
			comboBox.Size = new Size(200, 21);
			comboBox.ValueMember = valueMember;
		}

		private void InitializeComponent()
		{
			components = new Container();
			personalPreferencesBindingSource = new BindingSource(components);
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblLanguage = new Label();
			cboLanguage = new ComboBox();
			lblLanguageNote = new Label();
			lblEmailProgram = new Label();
			cboEmailProgram = new ComboBox();
			lblEmailFromAddress = new Label();
			txtEmailFromAddress = new CtrlStyledTextBox();
			lblEmailFooter = new Label();
			txtEmailFooter = new CtrlStyledTextBox();
			chkUseOnlineHelp = new CheckBox();
			chkAllowUsageTracking = new CheckBox();
			bttnSavePreferences = new CtrlStyledButton();
			bttnSave = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			((ISupportInitialize)personalPreferencesBindingSource).BeginInit();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// personalPreferencesBindingSource
			// 
			personalPreferencesBindingSource.DataSource = typeof(PersonalPreferences);
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(400, 370));
			ctrlCustomPanel1.Controls.Add(lblLanguage);
			ctrlCustomPanel1.Controls.Add(cboLanguage);
			ctrlCustomPanel1.Controls.Add(lblLanguageNote);
			ctrlCustomPanel1.Controls.Add(lblEmailProgram);
			ctrlCustomPanel1.Controls.Add(cboEmailProgram);
			ctrlCustomPanel1.Controls.Add(lblEmailFromAddress);
			ctrlCustomPanel1.Controls.Add(txtEmailFromAddress);
			ctrlCustomPanel1.Controls.Add(lblEmailFooter);
			ctrlCustomPanel1.Controls.Add(txtEmailFooter);
			ctrlCustomPanel1.Controls.Add(chkUseOnlineHelp);
			ctrlCustomPanel1.Controls.Add(chkAllowUsageTracking);
			ctrlCustomPanel1.Controls.Add(bttnSavePreferences);
			ctrlCustomPanel1.Controls.Add(bttnSave);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblLanguage
			// 
			ScreenStyle.Label(lblLanguage, "lblLanguage", "Language", new Point(25, 29), new Size(140, 15));
			// 
			// cboLanguage
			// 
			SetupComboBox(cboLanguage, "cboLanguage", new Point(175, 25), "Name", "LanguageId");
			cboLanguage.DataBindings.Add(new Binding("SelectedValue", personalPreferencesBindingSource, "LanguageChoice", true) { DataSourceNullValue = null });
			cboLanguage.TabIndex = 0;
			// 
			// lblLanguageNote
			// 
			ScreenStyle.Label(lblLanguageNote, "lblLanguageNote", "A new language is used after the program starts again.", new Point(175, 50), new Size(200, 30));
			lblLanguageNote.Font = new Font("Arial", 8.25f);
			// 
			// lblEmailProgram
			// 
			ScreenStyle.Label(lblEmailProgram, "lblEmailProgram", "E-mail program", new Point(25, 94), new Size(140, 15));
			// 
			// cboEmailProgram
			// 
			SetupComboBox(cboEmailProgram, "cboEmailProgram", new Point(175, 90), "DisplayText", "Value");
			Binding emailProgram = new Binding("SelectedValue", personalPreferencesBindingSource, "EmailProgram", true);
			// A program that matches no entry leaves the box empty; it writes back what the property held.
			emailProgram.Parse += delegate(object sender, ConvertEventArgs e)
			{
				if (e.Value == null || e.Value == DBNull.Value)
					e.Value = _PersonalPreferences.EmailProgram;
			};
			cboEmailProgram.DataBindings.Add(emailProgram);
			cboEmailProgram.TabIndex = 1;
			// 
			// lblEmailFromAddress
			// 
			ScreenStyle.Label(lblEmailFromAddress, "lblEmailFromAddress", "Send e-mail from", new Point(25, 124), new Size(140, 15));
			// 
			// txtEmailFromAddress
			// 
			ScreenStyle.TextBox(txtEmailFromAddress, "txtEmailFromAddress", new Point(175, 120), 200);
			txtEmailFromAddress.DataBindings.Add(new Binding("Text", personalPreferencesBindingSource, "EmailFromAddress", true));
			txtEmailFromAddress.TabIndex = 2;
			// 
			// lblEmailFooter
			// 
			ScreenStyle.Label(lblEmailFooter, "lblEmailFooter", "E-mail signature", new Point(25, 154), new Size(140, 15));
			// 
			// txtEmailFooter
			// 
			ScreenStyle.TextBox(txtEmailFooter, "txtEmailFooter", new Point(175, 150), 200);
			txtEmailFooter.DataBindings.Add(new Binding("Text", personalPreferencesBindingSource, "EmailFooter", true));
			txtEmailFooter.Multiline = true;
			txtEmailFooter.Size = new Size(200, 80);
			txtEmailFooter.TabIndex = 3;
			// 
			// chkUseOnlineHelp
			// 
			ScreenStyle.Option(chkUseOnlineHelp, "chkUseOnlineHelp", "Use the online help", new Point(25, 245), new Size(350, 20));
			chkUseOnlineHelp.DataBindings.Add(new Binding("Checked", personalPreferencesBindingSource, "UseOnlineHelp", true));
			chkUseOnlineHelp.TabIndex = 4;
			// 
			// chkAllowUsageTracking
			// 
			ScreenStyle.Option(chkAllowUsageTracking, "chkAllowUsageTracking", "Send anonymous usage reports to help improve the program", new Point(25, 270), new Size(350, 20));
			chkAllowUsageTracking.DataBindings.Add(new Binding("Checked", personalPreferencesBindingSource, "AllowUsageTracking", true));
			chkAllowUsageTracking.TabIndex = 5;
			// 
			// bttnSavePreferences
			// 
			ScreenStyle.Button(bttnSavePreferences, "bttnSavePreferences", "&Order Changes...", new Point(25, 325));
			bttnSavePreferences.OverriddenSize = new Size(130, 21);
			bttnSavePreferences.Size = new Size(130, 21);
			bttnSavePreferences.TabIndex = 8;
			bttnSavePreferences.Click += bttnSavePreferences_Click;
			// 
			// bttnSave
			// 
			ScreenStyle.Button(bttnSave, "bttnSave", "&Save", new Point(219, 325));
			bttnSave.TabIndex = 6;
			bttnSave.Click += bttnSave_Click;
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(300, 325));
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.TabIndex = 7;
			// 
			// DlgPersonalPreferences
			// 
			ScreenStyle.Dialog(this, "DlgPersonalPreferences", "Personal Settings", new Size(400, 370));
			AcceptButton = bttnSave;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			((ISupportInitialize)personalPreferencesBindingSource).EndInit();
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
