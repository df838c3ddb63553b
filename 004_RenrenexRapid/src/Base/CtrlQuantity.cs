/*
 * Text box that shows a nullable decimal quantity with four decimal places, with the unit of
 * measure added when one is set and the company preference allows it. On leaving the box, the text
 * is parsed back into Value. Text that cannot be parsed restores the value held on entry. The box
 * also serves as a DataGridView editing control, and setting Value or Uom marks the cell as
 * changed.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	public class CtrlQuantity : CtrlStyledTextBox, IDataGridViewEditingCell, IControlByOptions
	{
		string _Uom = "";
		decimal? _Value;

		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.Description("The actual value of the currency in System.Decimal.")]
		public decimal? Value
		{
			get { return _Value; }
			// Setting Value always marks the cell changed and reformats the text, even when the
			// value is the same.
			set { _Value = value; valueChanged = true; SetTextboxText(); }
		}

		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.Description("The actual Uom in string.")]
		public string Uom {
			get {
				return _Uom;
			}
			set {
				_Uom = value;
				valueChanged = true;
				SetTextboxText();
			}
		}

		void SetTextboxText()
		{
			if (Value == null) {
				this.Text = "";
			} else {
				if (Uom == null || Uom == "" || !CompanyPreferences.Instance.ShowUom) {
					this.Text = StringUtil.GetFormattedDecimal(Value.Value, 4);
				} else {
					this.Text = StringUtil.GetFormattedDecimal(Value.Value, 4) + " " + Uom;
				}
			}
		}

		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			SetTextboxText();
		}
		public CtrlQuantity()
		{
			this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			OptionControlsManager.Instance.RegisterOptionControls(this);
		}

		#region implement IDataGridViewEditingCell

		[System.ComponentModel.DefaultValue(null)]
		public object EditingCellFormattedValue
		{
			get {
				return Value;
			}
			set {
				Value = (decimal?)value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool EditingCellValueChanged
		{
			get {
				return valueChanged;
			}
			set {
				valueChanged = value;
			}
		}

		/// <summary>
		/// Returns the displayed text, unit suffix included, not Value.
		/// </summary>
		public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
		{
			return this.Text;
		}

		public void PrepareEditingCellForEdit(bool selectAll)
		{
			this.Focus();
		}

		bool valueChanged = false;

		#endregion

		decimal? oldValue = null;
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// Remembered so that a failed parse in TryToParseString can restore it.
			oldValue = Value;
		}
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			TryToParseString();
		}

		/// <summary>
		/// Empty text clears Value. With Uom "kg", the text "12.5 kg" matches " kg" at index 4, and
		/// Substring(0, 4) parses to 12.5. The text "12.5kg" falls back to matching "kg" at index
		/// 4. The text "kg" alone matches at index 0 and restores oldValue. Parsing uses
		/// decimal.TryParse with the current culture.
		/// </summary>
		void TryToParseString()
		{
			string valueString = Text;

			if (valueString == null || valueString == "") {
				Value = null;
				return;
			}

			decimal result = 0m;

			if (Uom == null || Uom == "") {
				if (!decimal.TryParse(valueString, out result)) {
					Value = oldValue;
					return;
				}
				Value = result;
				return;
			}

			int uomIndex = valueString.LastIndexOf(" " + Uom);
			if (uomIndex < 0) {
				uomIndex = valueString.LastIndexOf(Uom);
			}

			if (uomIndex == 0) {
				Value = oldValue;
				return;
			}

			if (uomIndex < 0) {
				if (!decimal.TryParse(valueString, out result)) {
					Value = oldValue;
					return;
				}
				Value = result;
				return;
			}

			if (!decimal.TryParse(valueString.Substring(0, uomIndex), out result)) {
				Value = oldValue;
				return;
			}
			Value = result;

			
		}
		#region IControlByOptions Members

		bool IControlByOptions.IsDisposed
		{
			get { return this.IsDisposed; }
		}

		#endregion
	}
}
