using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// Represents the (read-write) DocNoFormat business object.
	/// </summary>
	[Serializable()]
	public class DocNoFormat : GenDocNoFormat {
		#region Constructors

		#region Security Factories

		/// <summary>
		/// One shared instance per process, built on first use, used only to ask the Can...
		/// permission methods without a real object.
		/// </summary>
		static protected DocNoFormat securityInstance;

		static public DocNoFormat SecurityInstance {
			get {
				// The check and assignment are not locked, so two threads can each build an
				// instance on first use; either one answers the permission checks the same way.
				if (securityInstance == null) {
					securityInstance = new DocNoFormat();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Factories

		/// <summary>
		/// Create a new instance of the <see cref="DocNoFormat"/> class.
		/// </summary>
		/// <returns>A reference to the created <see cref="DocNoFormat"/> class.</returns>
		internal static DocNoFormat NewDocNoFormat() {
			return new DocNoFormat();
		}

		/// <summary>
		/// Factory method to return a <see cref="DocNoFormat"/> object from a data reader
		/// </summary>
		internal static DocNoFormat GetDocNoFormat(NullableDataReader dr) {
			return new DocNoFormat(dr);
		}

		#endregion

		/// <summary>
		/// Instances must be created using factory methods.
		/// </summary>
		internal DocNoFormat() {
		}

		/// <summary>
		/// Instances must be created using factory methods.
		/// </summary>
		protected DocNoFormat(NullableDataReader dr)
			: base(dr) {
		}

		#endregion

		/// <summary>
		/// Can add your own validation rules to a subclass, since
		/// the GeneratedBase version of this method is now empty.
		/// </summary>
		override protected void DoAddCustomBusinessRules() {
			// Rules are keyed by property name, so they run when PropertyHasChanged reports
			// "CombinedNextNumber" or "Preview".
			ValidationRules.AddRule(new RuleHandler(RuleValidCombinedNextNumber), "CombinedNextNumber");
			ValidationRules.AddRule(new RuleHandler(RulePreviewLength), "Preview");
		}

		private static bool RuleValidCombinedNextNumber(Object target, RuleArgs e) {
			// The rule reads the property back by name, so the same handler works for whichever
			// property it was registered on.
			string nextNumber = (string)Utilities.CallByName(target, e.PropertyName, CallType.Get);
			int number;
			bool parseSucceeded = int.TryParse(nextNumber, out number);
			// Leading zeroes parse fine, so "0007" passes, while "abc", "-5" or a value too large
			// for an int fails.
			if (!parseSucceeded || number < 0) {
				e.Description = "The next number must be a positive number, possibly with extra zeroes at the start";
				return false;
			} else {
				return true;
			}
		}

		public const int MaxDocNoLength = 30;

		/// <summary>
		/// The limit counts prefix, padded number and suffix together, e.g. "SO-" + "000123" + "/A"
		/// is 11 characters.
		/// </summary>
		private static bool RulePreviewLength(Object target, RuleArgs e) {
			string preview = (string)Utilities.CallByName(target, e.PropertyName, CallType.Get);
			if (preview.Length > MaxDocNoLength) {
				e.Description = "The maximum document number length is " + MaxDocNoLength;
				return false;
			} else {
				return true;
			}
		}

		#region Properties

		private string _CombinedNextNumber;

		[NonSerialized]
		private bool _settingCombinedNextNumber;

		/// <summary>
		/// Returns the next number, with its zero padding
		/// </summary>
		public string CombinedNextNumber {
			get {
				if (_CombinedNextNumber == null) {
					// Built from NextNumber and MinDigits and cached until either changes; NextNumber 42 with
					// MinDigits 5 gives "00042".
					_CombinedNextNumber = StringUtil.GetZeroPaddedNumber(NextNumber, MinDigits);
				}
				return _CombinedNextNumber;
			}
			set {
				if (_CombinedNextNumber != value) {
					// The raw text is kept even when it does not parse, so the validation rule can
					// see and reject it.
					_CombinedNextNumber = value;
					_settingCombinedNextNumber = true;
					try {
						bool parseSucceeded = TryParseCombinedNextNumber(value);
						// All four names are raised so the rules and any bound controls refresh the
						// split values, the text and the preview together.
						PropertyHasChanged("NextNumber");
						PropertyHasChanged("MinDigits");
						PropertyHasChanged("CombinedNextNumber");
						PropertyHasChanged("Preview");
					} finally {
						_settingCombinedNextNumber = false;
					}
				}
			}
		}

		/// <summary>
		/// A preview of the document number 
		/// </summary>
		public string Preview {
			get {
				return string.Format("{0}{1}{2}", Prefix, CombinedNextNumber, Suffix);
			}
		}

		/// <summary>
		/// Subclasses can override so that they can hook on to this event handler,
		/// without overriding the default one in GenCodeUIBase.  
		/// This is required in place of AddCustomBusinessRules() as this
		/// method is called whereas AddCustomBusinessRules() isn't called in OnDeserialized().
		/// </summary>
		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
			return delegate(object sender, PropertyChangedEventArgs e) {
				// A change to the split values raises CombinedNextNumber and Preview so bound
				// views show the new text.
				if (e.PropertyName == "NextNumber" || e.PropertyName == "MinDigits") {
					if (!_settingCombinedNextNumber) {
						_CombinedNextNumber = null;
					}
					PropertyHasChanged("CombinedNextNumber");
					PropertyHasChanged("Preview");
				} else if (e.PropertyName == "Prefix" || e.PropertyName == "Suffix") {
					PropertyHasChanged("Preview");
				}
			};
		}

		private bool TryParseCombinedNextNumber(string value) {
			int number = 0;
			bool parseSucceeded = int.TryParse(value, out number);
			if (!parseSucceeded) {
				return false;
			}
			NextNumber = number;
			// The padding width is the length of the typed text, so "0042" stores 42 with four
			// minimum digits.
			MinDigits = value.Length;
			return true;
		}

		#endregion
	}
}
