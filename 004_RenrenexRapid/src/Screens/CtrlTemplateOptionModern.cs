/*
 * Edits the font and four colours of the Modern template through a single shared panel.
 * InitOptions must run first. It loads the options object that the bindings, colour buttons,
 * preview and save all use, and it remembers the parent settings control. A colour button opens a
 * colour dialog, writes the chosen colour to the options and shows it as the button's back colour.
 * Preview and Reset ask the parent to redraw its document with the current options.
 * SaveCurrentOption ends pending edits, then applies and saves the options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The options of the Modern print template: the font and the colours of the text and of the
	/// coloured bands. One shared panel is hosted by the template settings; Preview shows the
	/// changes there and the settings save them through SaveCurrentOption.
	/// </summary>
	public class CtrlTemplateOptionModern : UserControl, ICtrlTemplateOption
	{
		private static CtrlTemplateOptionModern instance;

		/// <summary>
		/// Held weakly so this shared panel does not keep the settings control alive.
		/// </summary>
		private WeakReference ParentReference;

		private IContainer components;
		private BindingSource docTemplateOptionsBindingSource;
		private ComboBox cboFontFamily;
		private NumericUpDown numFontSize;
		private Button bttnFont1Color;
		private Button bttnFont2Color;
		private Button bttnBase1Color;
		private Button bttnBase2Color;
		private CtrlStyledButton bttnPreview;
		private CtrlStyledButton bttnReset;

		public CtrlTemplateOptionModern()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		public static CtrlTemplateOptionModern Instance
		{
			get
			{
				// A disposed panel cannot be shown again, so a new one replaces it.
				if (instance == null || instance.IsDisposed)
				{
					instance = new CtrlTemplateOptionModern();
				}
				return instance;
			}
		}

		public DocTemplateOptions Options { get; private set; }

		public void InitOptions(CtrlPrintSettingTemplates parent)
		{
			// The cache supplies only the options id; the options object itself is then fetched by
			// that id.
			int optionId = DocTemplateOptionsCacheListManager.GetTemplateOptions(EnumPrintTemplate.Enums.Modern).DocTemplateOptionsId;
			Options = DocTemplateOptions.GetDocTemplateOptions(optionId);
			docTemplateOptionsBindingSource.DataSource = Options;
			ParentReference = new WeakReference(parent);
			RefreshColorButtons();
		}

		public void SetButtonsPrePreview()
		{
			bttnPreview.Enabled = false;
			bttnReset.Enabled = false;
		}

		public void SetButtonsPostPreview()
		{
			// Both buttons are enabled only for users who hold the customization edit right.
			bttnPreview.Enabled = CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Customization_Edit);
			bttnReset.Enabled = CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Customization_Edit);
		}

		public void SaveCurrentOption()
		{
			// Pushes pending edits from the bound controls into Options first, so a value still
			// being typed is included in the save.
			BaseCtrlForm.EndEditToDatabinding(this);
			// List-changed events are switched off during the save so the bound controls are not
			// refreshed partway through. The finally block turns them back on even when the save
			// fails.
			docTemplateOptionsBindingSource.RaiseListChangedEvents = false;
			// Locking on the options object stops two saves of the same object from running at
			// once.
			lock (Options)
			{
				try
				{
					Options.ApplyEdit();
					Options.Save();
				}
				catch (Exception ex)
				{
					// A failed save is reported through the shared handler and is not rethrown.
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
				finally
				{
					docTemplateOptionsBindingSource.RaiseListChangedEvents = true;
				}
			}
		}

		private void RefreshParentDisplay()
		{
			// Nothing happens if InitOptions has not run or the parent control has been collected.
			if (ParentReference != null && ParentReference.IsAlive)
			{
				CtrlPrintSettingTemplates parent = ParentReference.Target as CtrlPrintSettingTemplates;
				parent.ConfigureAndRefreshDoc(Options);
			}
		}

		private void RefreshColorButtons()
		{
			bttnFont1Color.BackColor = Options.Font1Color;
			bttnFont2Color.BackColor = Options.Font2Color;
			bttnBase1Color.BackColor = Options.Base1Color;
			bttnBase2Color.BackColor = Options.Base2Color;
		}

		/// <summary>
		/// Lets the user pick the colour that the button stands for.
		/// </summary>
		private void colorButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = button.BackColor;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// Any button other than the first three is taken to be the second base colour.
				if (button == bttnFont1Color) Options.Font1Color = dialog.Color;
				else if (button == bttnFont2Color) Options.Font2Color = dialog.Color;
				else if (button == bttnBase1Color) Options.Base1Color = dialog.Color;
				else Options.Base2Color = dialog.Color;
			}
			RefreshColorButtons();
			// A colour has changed, so Preview and Reset are enabled again for users with the
			// right.
			SetButtonsPostPreview();
		}

		private void bttnPreview_Click(object sender, EventArgs e)
		{
			// Preview and Reset stay disabled until another colour change turns them back on.
			SetButtonsPrePreview();
			RefreshParentDisplay();
		}

		private void bttnReset_Click(object sender, EventArgs e)
		{
			Options.ResetOptions();
			// ResetBindings makes the font controls show the reset values. The colour buttons are
			// not bound, so RefreshColorButtons repaints them.
			docTemplateOptionsBindingSource.ResetBindings(false);
			RefreshColorButtons();
			SetButtonsPrePreview();
			RefreshParentDisplay();
		}

		private Button AddColorButton(string name, string text, int top)
		{
			Label label = new Label();
			ScreenStyle.Label(label, "lbl" + name, text, new Point(5, top + 4), new Size(110, 15));
			Controls.Add(label);
			Button button = new Button();
			button.FlatStyle = FlatStyle.Flat;
			button.Location = new Point(120, top);
			button.Name = "bttn" + name;
			button.Size = new Size(60, 21);
			button.Click += colorButton_Click;
			Controls.Add(button);
			return button;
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
			docTemplateOptionsBindingSource = new BindingSource(components);
			cboFontFamily = new ComboBox();
			numFontSize = new NumericUpDown();
			bttnPreview = new CtrlStyledButton();
			bttnReset = new CtrlStyledButton();
			((ISupportInitialize)docTemplateOptionsBindingSource).BeginInit();
			((ISupportInitialize)numFontSize).BeginInit();
			SuspendLayout();

			docTemplateOptionsBindingSource.DataSource = typeof(DocTemplateOptions);

			// 
			// cboFontFamily
			// 
			Label fontLabel = new Label();
			ScreenStyle.Label(fontLabel, "lblFont", "Font", new Point(5, 9), new Size(110, 15));
			Controls.Add(fontLabel);
			ScreenStyle.ComboBox(cboFontFamily, "cboFontFamily", new Point(120, 5), 150);
			foreach (FontFamily family in FontFamily.Families)
			{
				cboFontFamily.Items.Add(family.Name);
			}
			cboFontFamily.DataBindings.Add(new Binding("SelectedItem", docTemplateOptionsBindingSource, "FontFamily", true));
			Controls.Add(cboFontFamily);
			// 
			// numFontSize
			// 
			numFontSize.DecimalPlaces = 1;
			numFontSize.Increment = 0.5m;
			numFontSize.Location = new Point(275, 5);
			numFontSize.Maximum = 20;
			numFontSize.Minimum = 6;
			numFontSize.Name = "numFontSize";
			numFontSize.Size = new Size(55, 21);
			numFontSize.DataBindings.Add(new Binding("Value", docTemplateOptionsBindingSource, "FontSize", true));
			Controls.Add(numFontSize);
			// 
			// colours
			// 
			bttnFont1Color = AddColorButton("Font1Color", "Text colour", 35);
			bttnFont2Color = AddColorButton("Font2Color", "Heading colour", 62);
			bttnBase1Color = AddColorButton("Base1Color", "Main colour", 89);
			bttnBase2Color = AddColorButton("Base2Color", "Second colour", 116);
			// 
			// bttnPreview
			// 
			ScreenStyle.Button(bttnPreview, "bttnPreview", "&Preview", new Point(120, 150));
			bttnPreview.Click += bttnPreview_Click;
			Controls.Add(bttnPreview);
			// 
			// bttnReset
			// 
			ScreenStyle.Button(bttnReset, "bttnReset", "&Reset", new Point(201, 150));
			bttnReset.Click += bttnReset_Click;
			Controls.Add(bttnReset);
			// 
			// CtrlTemplateOptionModern
			// 
			BackColor = Color.White;
			Name = "CtrlTemplateOptionModern";
			Size = new Size(340, 185);
			((ISupportInitialize)docTemplateOptionsBindingSource).EndInit();
			((ISupportInitialize)numFontSize).EndInit();
			ResumeLayout(false);
		}
	}
}
