using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Inlite.ClearImpexFramework;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The column mapping step of the import wizard for one kind of record: one row per field of
	/// the record's mapping (each property named ...HeaderIndex), where the user picks the file
	/// column that fills the field or leaves it blank. The rows are built from the mapping each
	/// time InitMappings is called.
	/// </summary>
	public abstract class CtrlImportWizardMapBase : UserControl, ICtrlImportWizardMap
	{
		private const string HeaderIndexSuffix = "HeaderIndex";

		private IImpExpMapping mapping;

		private IContainer components;
		private BindingSource mappingBindingSource;
		private CtrlCustomPanel ctrlStepPanel;
		private Label lblTitle;
		private Label lblText;
		private Panel pnlFields;

		protected CtrlImportWizardMapBase(string title)
		{
			InitializeComponent();
			lblTitle.Text = title;
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// A new mapping of this step's kind, filled with the columns saved from the last import of
		/// a file with the same headings.
		/// </summary>
		protected abstract IImpExpMapping FetchMapping(CSVParseResult parseResult);

		public void InitMappings(ImpExpManager.ImportResultCSV importResult)
		{
			mapping = FetchMapping(importResult.ParseResult);

			pnlFields.SuspendLayout();
			pnlFields.Controls.Clear();
			CtrlNullableComboBox.FlushCachedType(typeof(CSVParseResult.CSVFieldMapping));
			int top = 5;
			foreach (PropertyInfo property in GetMappedProperties(mapping.GetType()))
			{
				Label label = new Label();
				ScreenStyle.Label(label, "lbl" + property.Name, LanguageHelper.GetResource(GetFieldText(property.Name)), new Point(5, top + 4), new Size(170, 15));
				pnlFields.Controls.Add(label);

				// Each list has its own binding source over the same columns, so choosing in one
				// does not move the others.
				BindingSource columns = new BindingSource(components);
				columns.DataSource = importResult.ParseResult.Mappings;
				CtrlNullableComboBox comboBox = new CtrlNullableComboBox();
				comboBox.BorderColor = Color.LightGray;
				comboBox.ItemType = typeof(CSVParseResult.CSVFieldMapping);
				comboBox.Nullable = true;
				comboBox.DataSource = columns;
				comboBox.DisplayMember = "ImportHeader";
				comboBox.ValueMember = "ImportIndex";
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBox.FlatStyle = FlatStyle.Flat;
				comboBox.Location = new Point(180, top);
				comboBox.Name = "cbo" + property.Name;
				comboBox.Size = new Size(220, 22);
				comboBox.TabIndex = pnlFields.Controls.Count;
				// Under Mono a list bound before it is parented has no BindingContext, and its
				// binding never becomes active.
				pnlFields.Controls.Add(comboBox);
				comboBox.DataBindings.Add(new Binding("SelectedValue", mappingBindingSource, property.Name, true));
				comboBox.RefreshDataSource();
				top += 28;
			}
			pnlFields.ResumeLayout(false);

			// Clearing first makes the lists read the new mapping's values.
			mappingBindingSource.DataSource = null;
			mappingBindingSource.DataSource = mapping;
		}

		public IImpExpMapping GetMapping()
		{
			// Commits the choice still pending in the focused list.
			mappingBindingSource.EndEdit();
			return mapping;
		}

		/// <summary>
		/// The mapping's column properties in the order they are declared.
		/// </summary>
		private static List<PropertyInfo> GetMappedProperties(Type mappingType)
		{
			List<PropertyInfo> properties = new List<PropertyInfo>();
			foreach (PropertyInfo property in mappingType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.Name.EndsWith(HeaderIndexSuffix) && property.PropertyType == typeof(int?) && property.CanRead && property.CanWrite)
				{
					properties.Add(property);
				}
			}
			properties.Sort(delegate(PropertyInfo a, PropertyInfo b) { return a.MetadataToken.CompareTo(b.MetadataToken); });
			return properties;
		}

		/// <summary>
		/// "DefaultPaymentTermsIdHeaderIndex" reads "Default Payment Terms".
		/// </summary>
		private static string GetFieldText(string propertyName)
		{
			string name = propertyName.Substring(0, propertyName.Length - HeaderIndexSuffix.Length);
			if (name.EndsWith("Id") && name.Length > 2)
			{
				name = name.Substring(0, name.Length - 2);
			}
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
				{
					text.Append(' ');
				}
				else if (i > 0 && char.IsDigit(name[i]) && !char.IsDigit(name[i - 1]))
				{
					text.Append(' ');
				}
				text.Append(name[i]);
			}
			return text.ToString();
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
			mappingBindingSource = new BindingSource(components);
			ctrlStepPanel = SettingPageLayout.NewStepPanel();
			lblTitle = new Label();
			lblText = new Label();
			pnlFields = new Panel();
			((ISupportInitialize)mappingBindingSource).BeginInit();
			ctrlStepPanel.SuspendLayout();
			SuspendLayout();
			// 
			// lblTitle
			// 
			lblTitle.Font = new Font("Arial", 12.75f);
			lblTitle.ForeColor = Color.FromArgb(127, 127, 127);
			lblTitle.Location = new Point(15, 15);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(450, 22);
			ctrlStepPanel.Controls.Add(lblTitle);
			// 
			// lblText
			// 
			ScreenStyle.Label(lblText, "lblText", "Please choose the corresponding column for each field, or leave it blank.", new Point(15, 45), new Size(450, 20));
			ctrlStepPanel.Controls.Add(lblText);
			// 
			// pnlFields
			// 
			pnlFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlFields.AutoScroll = true;
			pnlFields.BackColor = Color.White;
			pnlFields.Location = new Point(15, 75);
			pnlFields.Name = "pnlFields";
			pnlFields.Size = new Size(450, 440);
			ctrlStepPanel.Controls.Add(pnlFields);

			Controls.Add(ctrlStepPanel);
			Name = "CtrlImportWizardMapBase";
			Size = new Size(484, 532);
			((ISupportInitialize)mappingBindingSource).EndInit();
			ctrlStepPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
