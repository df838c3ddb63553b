using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The choice, for each order detail that can be saved back to the customer, vendor or
	/// product, to always save it, to ask each time (DlgSaveBackChanges) or never to save it; a row
	/// per group sets all its details at once. SavePreferencesPresenter loads and saves the
	/// choices; the personal settings open the dialog.
	/// </summary>
	public class DlgSavePreferences : FormWithFormClicked, IDlgSavePreferences
	{
		/// <summary>
		/// In the order of SavePreferencesChoice, as are the All... flags of the view model.
		/// </summary>
		private static readonly string[] ChoiceNames = { "Save", "Ask", "Skip" };
		private static readonly string[] ChoiceTexts = { "Always save", "Ask", "Never save" };

		private readonly SavePreferencesPresenter _presenter;
		private SavePreferencesViewModel _viewModel;
		private bool _updatingControls;

		/// <summary>
		/// The view model property and value that each radio button stands for: a choice of one
		/// detail, or true for one of the All... flags of a group.
		/// </summary>
		private readonly Dictionary<RadioButton, KeyValuePair<string, object>> _radioValues = new Dictionary<RadioButton, KeyValuePair<string, object>>();

		private CtrlCustomPanel ctrlCustomPanel1;
		private CtrlStyledButton bttnSave;
		private CtrlStyledButton bttnCancel;

		public DlgSavePreferences()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			_presenter = new SavePreferencesPresenter(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_presenter.OnLoad();
		}

		void IDlgSavePreferences.SetupDataSources(SavePreferencesViewModel viewModel)
		{
			_viewModel = viewModel;
			_viewModel.PropertyChanged += delegate { UpdateControlsFromViewModel(); };
			UpdateControlsFromViewModel();
		}

		private void UpdateControlsFromViewModel()
		{
			_updatingControls = true;
			try
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(_viewModel);
				foreach (KeyValuePair<RadioButton, KeyValuePair<string, object>> radio in _radioValues)
				{
					radio.Key.Checked = radio.Value.Value.Equals(properties[radio.Value.Key].GetValue(_viewModel));
				}
			}
			finally
			{
				_updatingControls = false;
			}
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (!_updatingControls && _viewModel != null && radio.Checked)
			{
				KeyValuePair<string, object> value = _radioValues[radio];
				TypeDescriptor.GetProperties(_viewModel)[value.Key].SetValue(_viewModel, value.Value);
			}
		}

		/// <summary>
		/// The heading and the rows of a group: its All... row, then a row for each detail, given
		/// as pairs of the property name after the group's name and the text. Returns the top of
		/// the next group.
		/// </summary>
		private int AddGroup(string group, string heading, int top, params string[] details)
		{
			Label headingLabel = new Label();
			ScreenStyle.Heading(headingLabel, "lbl" + group, heading, new Point(25, top), 200);
			ctrlCustomPanel1.Controls.Add(headingLabel);
			for (int i = 0; i < ChoiceNames.Length; i++)
			{
				Label choiceLabel = new Label();
				ScreenStyle.Label(choiceLabel, "lbl" + group + ChoiceNames[i], ChoiceTexts[i], new Point(215 + 85 * i, top + 3), new Size(84, 15));
				choiceLabel.TextAlign = ContentAlignment.TopCenter;
				ctrlCustomPanel1.Controls.Add(choiceLabel);
			}
			top += 25;
			AddRow("All" + group, "All", top, i => new KeyValuePair<string, object>("All" + group + ChoiceNames[i], true));
			for (int d = 0; d < details.Length; d += 2)
			{
				top += 22;
				string property = group + details[d];
				AddRow(property, details[d + 1], top, i => new KeyValuePair<string, object>(property, (SavePreferencesChoice)i));
			}
			return top + 35;
		}

		private void AddRow(string name, string text, int top, Func<int, KeyValuePair<string, object>> valueOfChoice)
		{
			Panel row = new Panel();
			row.BackColor = Color.White;
			row.Location = new Point(25, top);
			row.Name = "pnl" + name;
			row.Size = new Size(430, 20);
			Label label = new Label();
			ScreenStyle.Label(label, "lbl" + name, text, new Point(0, 3), new Size(195, 15));
			row.Controls.Add(label);
			for (int i = 0; i < ChoiceNames.Length; i++)
			{
				RadioButton radio = new RadioButton();
				ScreenStyle.Option(radio, "rdo" + name + ChoiceNames[i], string.Empty, new Point(225 + 85 * i, 0), new Size(20, 20));
				radio.CheckedChanged += radio_CheckedChanged;
				_radioValues.Add(radio, valueOfChoice(i));
				row.Controls.Add(radio);
			}
			ctrlCustomPanel1.Controls.Add(row);
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			bttnSave = new CtrlStyledButton();
			bttnCancel = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(470, 590));
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			int top = AddGroup("Sales", "Sales Orders", 20,
				"ProductDescription", "Product description", "ProductPrice", "Product price",
				"BillingAddress", "Billing address", "ShippingAddress", "Shipping address",
				"Contact", "Contact name", "Phone", "Phone", "Carrier", "Carrier",
				"PaymentMethod", "Payment method", "Terms", "Payment terms", "SalesRep", "Sales rep");
			AddGroup("Purchasing", "Purchase Orders", top,
				"ProductDescription", "Product description", "VendorProductCode", "Vendor product code",
				"VendorPrice", "Vendor price", "Currency", "Currency", "Address", "Vendor address",
				"Contact", "Contact name", "Phone", "Phone", "Carrier", "Carrier", "Terms", "Payment terms");
			ctrlCustomPanel1.Controls.Add(bttnSave);
			ctrlCustomPanel1.Controls.Add(bttnCancel);
			// 
			// bttnSave
			// 
			ScreenStyle.Button(bttnSave, "bttnSave", "&Save", new Point(289, 555));
			bttnSave.Click += delegate { _presenter.Save(); };
			// 
			// bttnCancel
			// 
			ScreenStyle.Button(bttnCancel, "bttnCancel", "&Cancel", new Point(370, 555));
			bttnCancel.Click += delegate { _presenter.Cancel(); };
			// 
			// DlgSavePreferences
			// 
			ScreenStyle.Dialog(this, "DlgSavePreferences", "Saving Order Changes", new Size(470, 590));
			AcceptButton = bttnSave;
			CancelButton = bttnCancel;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
