using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Holds one search criterion: an int Value, a display Name, the name of the property it maps
	/// to, and three delegates. Create builds the editor control, Push copies the control into a
	/// criteria object, and Pull copies a criteria object into the control. The nested
	/// CreateSearchCriteriaStandard* classes supply matching methods, and SetSearchCriteria turns
	/// them into these delegates.
	/// </summary>
	public class CriteriaDefinition
	{
		/// <summary>
		/// Numbered from 1, so none of these values equals the 0 that Value keeps when the
		/// name-only constructor is used.
		/// </summary>
		public enum StandardCriteriaType { Product = 1, QuantityFrom = 2, QuantityTo = 3, Location = 4, Sublocation = 5, Category = 6, LastVendor = 7 }

		#region Fields
			/// <summary>
			/// Stays 0 unless the two-argument constructor or the Value setter assigns it.
			/// </summary>
			private int _Value;
			private string _Name;
			private string _PropertyName;
			/// <summary>
			/// Takes the binding source and returns the editor control. It is null until
			/// SetSearchCriteria runs or a caller assigns it directly.
			/// </summary>
			public CreateSearchCriteria Create;
			/// <summary>
			/// Takes (control, criteria object) and copies from the control into the criteria
			/// object. Most nested editors leave this empty because their data binding already does
			/// the copying.
			/// </summary>
			public PushSearchCriteria Push;
			/// <summary>
			/// Takes (criteria object, control), the reverse order from Push, and copies from the
			/// criteria object into the control.
			/// </summary>
			public PullSearchCriteria Pull;
			/// <summary>
			/// Defaults to true. This class only stores it and never reads it.
			/// </summary>
			private bool _IsAvailable = true;
		#endregion

		#region Constructors

			/// <summary>
			/// Leaves Value at 0. PropertyName and the three delegates stay null until
			/// SetSearchCriteria is called.
			/// </summary>
			public CriteriaDefinition(string name)
			{
				_Name = name;
			}
			/// <summary>
			/// Like the name-only constructor, but also sets Value. PropertyName and the delegates
			/// still need SetSearchCriteria.
			/// </summary>
			public CriteriaDefinition(int value, string name)
			{
				_Name = name;
				_Value = value;
			}

			/// <summary>
			/// Takes the property name and the three methods from one editor object. Each delegate
			/// is bound to that same crit instance, so settings changed on crit later (a filter,
			/// TextAlign, CurrencyGetter) still reach controls built afterwards. A null crit throws
			/// NullReferenceException on the first line.
			/// </summary>
			public void SetSearchCriteria(ICreateSearchCriteria crit)
			{
				// Copied once. If crit.PropertyName changes later, this property does not follow,
				// but crit's Create keeps using its own current name.
				this.PropertyName = crit.PropertyName;
				this.Create = new CreateSearchCriteria(crit.Create);
				this.Push = new PushSearchCriteria(crit.Push);
				this.Pull = new PullSearchCriteria(crit.Pull);
			}

		#endregion
		
		#region Properties
			public int Value
			{
				get
				{
					return _Value;
				}
				set
				{
					_Value = value;
				}
			}
			
			public string Name
			{
				get
				{
					return _Name;
				}
				set
				{
					_Name = value;
				}
			}

			public bool IsAvailable
			{
				get
				{
					return _IsAvailable;
				}
				set
				{
					_IsAvailable = value;
				}
			}

			public string PropertyName
			{
				get
				{
					return _PropertyName;
				}
				set
				{
					_PropertyName = value;
				}
			}
		#endregion
		#region Public Methods
			/// <summary>
			/// The base version changes nothing and returns false. Derived definitions can override
			/// it to give it their own behaviour.
			/// </summary>
			public virtual bool RefreshFromOptions()
			{
				return false;
			}
		#endregion
		#region CriteriaDefinition Definitions
		
		// ----------------------------------------------------------
		// CriteriaDefinition Control Definitions - need _PropertyName, and Create function
		// ----------------------------------------------------------
		
		public class CreateSearchCriteriaStandardText : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				/// <summary>
				/// Names the member of the binding source that the control is bound to. Create
				/// reads it each time it runs, so a change affects only controls created
				/// afterwards.
				/// </summary>
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardText(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Builds a styled text box whose Text is bound both ways to the bindingSource
				// member named by _PropertyName. Passing formattingEnabled true lets the binding
				// format and convert between the text and the member's own type.
				CtrlStyledTextBox box = new CtrlStyledTextBox();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.BorderStyle = BorderStyle.FixedSingle;
				// Enter is turned into Tab for this editor. The percentage editor below is the
				// only one here that sets this to false.
				box.ConvertEnterToTab = true;
				box.ConvertEnterToTabForDialogs = false;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, this._PropertyName, true));
				box.Size = new System.Drawing.Size(97, 20);
				// Every text editor starts with TabIndex 0. The container can reorder it after
				// adding the control.
				box.TabIndex = 0;
				return box;
			}

			/// <summary>
			/// Empty, because the binding added in Create already links the control to the
			/// property. Pull below is empty for the same reason.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardQuantity : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				/// <summary>
				/// Read by Create when the binding is built. Controls created earlier keep the name
				/// they were bound with.
				/// </summary>
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardQuantity(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Same frame settings as the text editor, but the binding targets the control's
				// Value property instead of Text. The value therefore moves as Value rather than
				// through the displayed string.
				CtrlQuantity box = new CtrlQuantity();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.BorderStyle = BorderStyle.FixedSingle;
				box.ConvertEnterToTab = true;
				box.ConvertEnterToTabForDialogs = false;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Value", bindingSource, this._PropertyName, true));
				box.Size = new System.Drawing.Size(97, 20);
				// Left alignment is fixed here. There is no TextAlign option as in the currency
				// editors.
				box.TextAlign = HorizontalAlignment.Left;
				return box;
			}

			/// <summary>
			/// Nothing to copy by hand, since the binding on Value carries the data.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardPercentage : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardPercentage(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Binds NullableValue and sets Nullable true. Unlike the text, quantity and
				// currency editors, it leaves ConvertEnterToTab false, so Enter is not turned into
				// Tab.
				CtrlPercentage box = new CtrlPercentage();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.BorderStyle = BorderStyle.FixedSingle;
				box.ConvertEnterToTab = false;
				box.ConvertEnterToTabForDialogs = false;
				// Uses the PropertyName property rather than the field. Both read the same stored
				// name.
				box.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", bindingSource, PropertyName, true));
				box.Nullable = true;
				box.Size = new System.Drawing.Size(192, 20);
				// Clears the displayed text after the binding and Nullable are set up. It is the
				// last display change before the control is returned.
				box.Text = "";
				box.TextAlign = HorizontalAlignment.Left;
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardCurrency : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				/// <summary>
				/// Alignment passed to each control on Create. The constructor sets Left, and
				/// assigning this before calling Create changes it.
				/// </summary>
				public System.Windows.Forms.HorizontalAlignment TextAlign { get; set; }
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardCurrency(string propertyName)
			{
				_PropertyName = propertyName;
				TextAlign = HorizontalAlignment.Left;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// A white box with its NullableValue bound to the member and Nullable true. It
				// sets EditingCellValueChanged, which none of the editors above sets.
				CtrlCurrency box = new CtrlCurrency();
				box.BackColor = System.Drawing.Color.White;
				box.BorderColor = System.Drawing.Color.LightGray;
				box.BorderStyle = BorderStyle.FixedSingle;
				box.ConvertEnterToTab = true;
				box.ConvertEnterToTabForDialogs = false;
				box.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", bindingSource, PropertyName, true));
				box.EditingCellValueChanged = true;
				box.Nullable = true;
				box.Size = new System.Drawing.Size(85, 20);
				// Every currency box starts with TabIndex 5, against 0 for the text editor.
				box.TabIndex = 5;
				box.TextAlign = TextAlign;
				return box;
			}

			/// <summary>
			/// Empty; the NullableValue binding carries the value both ways. Pull below is empty
			/// too.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardCurrency2 : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				/// <summary>
				/// Handed to each control as its CurrencyGetter. It is taken from the constructor
				/// and can be replaced through the property.
				/// </summary>
				private CurrencyGetterDelegate _CurrencyGetter;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				public System.Windows.Forms.HorizontalAlignment TextAlign { get; set; }

				public CurrencyGetterDelegate CurrencyGetter
				{
					get
					{
						return _CurrencyGetter;
					}
					set
					{
						_CurrencyGetter = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardCurrency2(string propertyName, CurrencyGetterDelegate currencyGetter)
			{
				_PropertyName = propertyName;
				_CurrencyGetter = currencyGetter;
				// The same Left default as the first currency editor.
				TextAlign = HorizontalAlignment.Left;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Matches the first currency editor, plus the currency getter. The getter is
				// assigned to the control before the binding is added.
				CtrlCurrency2 box = new CtrlCurrency2();
				box.BackColor = System.Drawing.Color.White;
				box.BorderColor = System.Drawing.Color.LightGray;
				box.BorderStyle = BorderStyle.FixedSingle;
				box.ConvertEnterToTab = true;
				box.ConvertEnterToTabForDialogs = false;
				// Each control gets the delegate held at the moment Create runs. Replacing
				// CurrencyGetter later does not update controls that already exist.
				box.CurrencyGetter = _CurrencyGetter;
				box.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", bindingSource, PropertyName, true));
				box.EditingCellValueChanged = true;
				box.Nullable = true;
				box.Size = new System.Drawing.Size(85, 20);
				box.TabIndex = 5;
				box.TextAlign = TextAlign;
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardCurrencyId : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardCurrencyId(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Set up with an object initializer as an owner-drawn, flat list control with a
				// solid separator line of 1 pixel and gray RGB 90,90,90. Nullable is true.
				CtrlCurrencyId box = new CtrlCurrencyId
				{
					AutoAdjustItemHeight = false,
					BorderColor = System.Drawing.Color.LightGray,
					ConvertEnterToTabForDialogs = false,
					DrawMode = DrawMode.OwnerDrawVariable,
					FlatStyle = FlatStyle.Flat,
					FormattingEnabled = true,
					Nullable = true,
					SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90))))),
					SeparatorMargin = 1,
					SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid,
					SeparatorWidth = 1,
					Size = new System.Drawing.Size(120, 21)
				};
				// The binding is added after the initializer, once the list and drawing settings
				// are in place. SelectedValue, not Text, is what reaches the member.
				box.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, this._PropertyName, true));
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardCategory : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardCategory(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// A flat drop-down list of categories that is not tied to a product. HasAddNew is
				// false, so it offers no way to add an entry.
				CtrlCategory box = new CtrlCategory();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.ChoosingForProduct = false;
				box.ConvertEnterToTabForDialogs = false;
				// DataSourceNullValue null means that when the control's value is null or empty,
				// null is written to the bound member.
				box.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, PropertyName, true) { DataSourceNullValue = null });
				box.DesignerGenerated = false;
				box.DisplayAllForNull = false;
				// Each item is shown by its NameWithDepth and yields its CategoryId as
				// SelectedValue, which is the value the binding above carries.
				box.DisplayMember = "NameWithDepth";
				box.DropDownStyle = ComboBoxStyle.DropDownList;
				box.FlatStyle = FlatStyle.Flat;
				box.FormattingEnabled = true;
				box.HasAddNew = false;
				box.Nullable = true;
				box.Size = new System.Drawing.Size(215, 21);
				box.ValueMember = "CategoryId";
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardEnumSingle : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private Type _EnumType;
				/// <summary>
				/// Read through the PropertyName property when Create builds the binding.
				/// </summary>
				private string _PropertyName;
				/// <summary>
				/// Passed to the control as its Nullable setting. It is taken from the isNullable
				/// constructor argument.
				/// </summary>
				private bool _Nullable;
			#endregion

			#region Properties
				/// <summary>
				/// The enum type handed to each control as EnumType. Changing it affects only
				/// controls created afterwards.
				/// </summary>
				public Type EnumType
				{
					get
					{
						return _EnumType;
					}
					set
					{
						_EnumType = value;
					}
				}
				
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				public bool Nullable
				{
					get
					{
						return _Nullable;
					}
					set
					{
						_Nullable = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardEnumSingle(Type enumType, string propertyName, bool isNullable)
			{
				// All three settings come from the arguments. Nothing is checked here, so a null
				// enumType is passed straight to the control by Create.
				_EnumType = enumType;
				_PropertyName = propertyName;
				_Nullable = isNullable;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// EnumType and Nullable are assigned before the SelectedValue binding is added, so
				// the control has both settings by the time it is bound.
				CtrlEnumSelection box = new CtrlEnumSelection();
				box.EnumType = _EnumType;
				box.Nullable = _Nullable;
				
				box.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, PropertyName, true));
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardEnumMulti : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private EnumDisplay[] _List;
				/// <summary>
				/// Unlike most editors here, this name is never used for a data binding. Only Push
				/// and Pull use it, through reflection.
				/// </summary>
				private string _PropertyName;
			#endregion

			#region Properties
				/// <summary>
				/// Handed to each control as EnumDisplayed in Create.
				/// </summary>
				public EnumDisplay[] List
				{
					get
					{
						return _List;
					}
					set
					{
						_List = value;
					}
				}
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardEnumMulti(EnumDisplay[] list, string propertyName)
			{
				_List = list;
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// No binding is added, so the selection moves only through Push and Pull. The
				// control gets an All entry (HasAll), an empty Value, a fixed position at (65, 29)
				// and TabIndex 1.
				CtrlDropdownEnumDisplay ctrl = new CtrlDropdownEnumDisplay();
				ctrl.HasAll = true;
				ctrl.HorizontalOffset = -1;
				ctrl.Location = new System.Drawing.Point(65, 29);
				ctrl.Margin = new System.Windows.Forms.Padding(1);
				ctrl.Padding = new System.Windows.Forms.Padding(1);
				ctrl.ShowDropdownOnEntry = true;
				ctrl.Size = new System.Drawing.Size(121, 20);
				ctrl.TabIndex = 1;
				ctrl.Value = null;
				ctrl.VerticalOffset = 0;

				// The list is assigned last, after every layout and behaviour setting.
				ctrl.EnumDisplayed = _List;

				return ctrl;
			}

			public void Push(Control control, object listingCriteria)
			{
				// Reflection on the runtime type of listingCriteria looks for a public property
				// named PropertyName and stores the control's SelectedValues in it. If no such
				// property exists, pi is null and the next line throws NullReferenceException. A
				// value of the wrong type makes SetValue throw ArgumentException. A control that
				// is not a CtrlDropdownEnumDisplay throws InvalidCastException.
				Type criteria = listingCriteria.GetType();
				System.Reflection.PropertyInfo pi = criteria.GetProperty(this.PropertyName);
				pi.SetValue(listingCriteria, ((CtrlDropdownEnumDisplay)control).SelectedValues, null);
			}

			public void Pull(object listingCriteria, Control control)
			{
				// Reads the same property by reflection, with the same failures as Push if the
				// name or the types do not match.
				Type criteria = listingCriteria.GetType();
				System.Reflection.PropertyInfo pi = criteria.GetProperty(this.PropertyName);
				object obj = pi.GetValue(listingCriteria, null);
				// The as-cast yields null both when the property is null and when it holds some
				// other type, such as an int array.
				List<int> valueList = obj as List<int>;
				// If the property holds a List<int> such as {3, 7}, the control gets that list. If
				// it holds null or an int[], the control gets a new empty List<int>. Either way
				// the control receives a non-null list, and an earlier selection does not remain.
				if (valueList != null)
				{
					((CtrlDropdownEnumDisplay)control).SelectedValues = valueList;
				}
				else
				{
					((CtrlDropdownEnumDisplay)control).SelectedValues = new List<int>();
				}
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardDate : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardDate(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// A white date host whose Text is bound to the member, so the date travels through
				// the text binding. The dropdown does not open on entry.
				CtrlDropdownHostDate box = new CtrlDropdownHostDate();
				box.BackColor = System.Drawing.Color.White;
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.Margin = new System.Windows.Forms.Padding(0);
				box.Padding = new System.Windows.Forms.Padding(1);
				box.ShowDropdownOnEntry = false;
				box.Size = new System.Drawing.Size(85, 20);
				return box;
			}

			/// <summary>
			/// Empty; the Text binding carries the date both ways. Pull below is empty as well.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardDateRange : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardDateRange(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Binds the control's DateRange to the member and also copies it by hand in Push
				// and Pull. Value starts null, and the selectable ranges come from
				// EnumDateRanges.List, assigned last.
				CtrlDropdownHostDateRange box = new CtrlDropdownHostDateRange();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("DateRange", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.Location = new System.Drawing.Point(36, 27);
				box.Margin = new System.Windows.Forms.Padding(1);
				box.Padding = new System.Windows.Forms.Padding(1);
				box.Size = new System.Drawing.Size(150, 21);
				box.Value = null;
				box.VerticalOffset = 0;
				box.EnumDateRangesList = EnumDateRanges.List;
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
				// Writes the control's DateRange into the public property named PropertyName. A
				// missing property leaves pi null and throws at SetValue. A control of another
				// type throws InvalidCastException.
				Type criteria = listingCriteria.GetType();
				System.Reflection.PropertyInfo pi = criteria.GetProperty(this.PropertyName);
				pi.SetValue(listingCriteria, ((CtrlDropdownHostDateRange)control).DateRange, null);
			}

			public void Pull(object listingCriteria, Control control)
			{
				Type criteria = listingCriteria.GetType();
				System.Reflection.PropertyInfo pi = criteria.GetProperty(this.PropertyName);
				object obj = pi.GetValue(listingCriteria, null);
				// The as-cast yields null for a null property or for a value that is not a
				// DateRange.
				DateRange dr = obj as DateRange;
				// Only a real DateRange is assigned. When the property is null, the control keeps
				// the range it already showed, unlike the multi-select editors, which reset to an
				// empty list.
				if (dr != null)
				{
					((CtrlDropdownHostDateRange)control).DateRange = dr;
				}
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardProduct : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				/// <summary>
				/// An optional search filter. While it is null, Create leaves the control's own
				/// SearchCriteria untouched.
				/// </summary>
				private Rapid.Module.DlgSearchProduct_SearchCriteria _ProductFilter;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				public Rapid.Module.DlgSearchProduct_SearchCriteria ProductFilter
				{
					get
					{
						return _ProductFilter;
					}
					set
					{
						_ProductFilter = value;
					}
				}
				/// <summary>
				/// Has the same effect as assigning ProductFilter.
				/// </summary>
				public void SetProductFilter(Rapid.Module.DlgSearchProduct_SearchCriteria filter)
				{
					_ProductFilter = filter;
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardProduct(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Binds the control's Value to the member and sets NullValue to null. The dropdown
				// does not open on entry.
				CtrlDropdownHostProduct box = new CtrlDropdownHostProduct();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Value", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.Margin = new System.Windows.Forms.Padding(1);
				box.NullValue = null;
				box.Padding = new System.Windows.Forms.Padding(1);
				box.ShowDropdownOnEntry = false;
				box.Size = new System.Drawing.Size(215, 20);
				box.VerticalOffset = 0;
				// The filter is applied only when one was set, so a missing filter never
				// overwrites the control's SearchCriteria with null.
				if (_ProductFilter != null)
				{
					box.SearchCriteria = ProductFilter;
				}
				return box;
			}

			/// <summary>
			/// Empty; the Value binding carries the product both ways.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			/// <summary>
			/// Ignores listingCriteria. It only asks the control to rebuild its text from its
			/// current, bound Value. Passing a control of another type throws InvalidCastException.
			/// </summary>
			public void Pull(object listingCriteria, Control control)
			{
				((CtrlDropdownHostProduct)control).ResetTextFromValue();
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardMultiProduct : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardMultiProduct(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// A flat, owner-drawn drop-down list at a fixed position of (80, 105). Like the
				// enum multi-select, it has no binding, so its selection moves only through Push
				// and Pull.
				CtrlMultiItemChooser box = new CtrlMultiItemChooser
				{
					AutoAdjustItemHeight = false,
					BorderColor = System.Drawing.Color.LightGray,
					ConvertEnterToTabForDialogs = false,
					DrawMode = DrawMode.OwnerDrawVariable,
					DropDownStyle = ComboBoxStyle.DropDownList,
					FlatStyle = FlatStyle.Flat,
					FormattingEnabled = true,
					Location = new System.Drawing.Point(80, 105),
					SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90))))),
					SeparatorMargin = 1,
					SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid,
					SeparatorWidth = 1,
					Size = new System.Drawing.Size(106, 21)
				};
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
				// Stores the control's SelectedProducts in the public property named PropertyName
				// through reflection. A missing property throws at SetValue, a wrong value type
				// throws ArgumentException, and a control of another type throws
				// InvalidCastException.
				Type criteria = listingCriteria.GetType();
				System.Reflection.PropertyInfo pi = criteria.GetProperty(this.PropertyName);
				pi.SetValue(listingCriteria, ((CtrlMultiItemChooser)control).SelectedProducts, null);
			}

			public void Pull(object listingCriteria, Control control)
			{
				// Reads the same property by reflection, with the same requirements as Push.
				Type criteria = listingCriteria.GetType();
				System.Reflection.PropertyInfo pi = criteria.GetProperty(this.PropertyName);
				object obj = pi.GetValue(listingCriteria, null);
				List<int> valueList = obj as List<int>;
				// A List<int> property goes to the control. Null or any other type becomes a new
				// empty List<int>, so a previous product selection is cleared rather than kept.
				if (valueList != null)
				{
					((CtrlMultiItemChooser)control).SelectedProducts = valueList;
				}
				else
				{
					((CtrlMultiItemChooser)control).SelectedProducts = new List<int>();
				}
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardCustomer : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				/// <summary>
				/// An optional customer search filter. Create applies it only when it is not null.
				/// </summary>
				private Rapid.Module.DlgSearchCustomer_SearchCriteria _Filter;
			#endregion
			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				public Rapid.Module.DlgSearchCustomer_SearchCriteria Filter
				{
					get
					{
						return _Filter;
					}
					set
					{
						_Filter = value;
					}
				}
				/// <summary>
				/// Has the same effect as assigning Filter.
				/// </summary>
				public void SetFilter(Rapid.Module.DlgSearchCustomer_SearchCriteria filter)
				{
					_Filter = filter;
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardCustomer(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Built like the product editor: Value is bound and NullValue is null. The height
				// is 21, where the product editor uses 20.
				CtrlDropdownHostCustomer box = new CtrlDropdownHostCustomer();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Value", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.Margin = new System.Windows.Forms.Padding(1);
				box.NullValue = null;
				box.Padding = new System.Windows.Forms.Padding(1);
				box.ShowDropdownOnEntry = false;
				box.Size = new System.Drawing.Size(215, 21);
				box.VerticalOffset = 0;
				// Skipped when no filter is set, so the control keeps its own default
				// SearchCriteria.
				if (Filter != null)
				{
					box.SearchCriteria = Filter;
				}
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			/// <summary>
			/// Ignores the criteria object and refreshes the control's text from its bound Value.
			/// The control must be a CtrlDropdownHostCustomer.
			/// </summary>
			public void Pull(object listingCriteria, Control control)
			{
				((CtrlDropdownHostCustomer)control).ResetTextFromValue();
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardVendor : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				/// <summary>
				/// An optional vendor search filter, applied in Create only when it is not null.
				/// </summary>
				private Rapid.Module.DlgSearchVendor_SearchCriteria _Filter;
			#endregion
			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				public Rapid.Module.DlgSearchVendor_SearchCriteria Filter
				{
					get
					{
						return _Filter;
					}
					set
					{
						_Filter = value;
					}
				}
				/// <summary>
				/// Has the same effect as assigning Filter.
				/// </summary>
				public void SetFilter(Rapid.Module.DlgSearchVendor_SearchCriteria filter)
				{
					_Filter = filter;
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardVendor(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Follows the customer editor step for step, using the vendor host control and the
				// vendor filter.
				CtrlDropdownHostVendor box = new CtrlDropdownHostVendor();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Value", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.Margin = new System.Windows.Forms.Padding(1);
				box.NullValue = null;
				box.Padding = new System.Windows.Forms.Padding(1);
				box.ShowDropdownOnEntry = false;
				box.Size = new System.Drawing.Size(215, 21);
				box.VerticalOffset = 0;
				if (Filter != null)
				{
					box.SearchCriteria = Filter;
				}
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			/// <summary>
			/// Refreshes the displayed text from the bound Value. listingCriteria is not read, and
			/// the control must be a CtrlDropdownHostVendor.
			/// </summary>
			public void Pull(object listingCriteria, Control control)
			{
				((CtrlDropdownHostVendor)control).ResetTextFromValue();
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardLocation : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				/// <summary>
				/// Passed to the control as ItemSourceProperty. The one-argument constructor leaves
				/// it null.
				/// </summary>
				private string _ItemSourcePropertyName;
			#endregion
			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
				public string ItemSourcePropertyName
				{
					get
					{
						return _ItemSourcePropertyName;
					}
					set
					{
						_ItemSourcePropertyName = value;
					}
				}

				/// <summary>
				/// Passed to the control as AllowSpecialLocations. The one- and two-argument
				/// constructors set it to true.
				/// </summary>
				public bool AllowSpecialLocations { get; set; }
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardLocation(string propertyName)
			{
				// The same as the three-argument form with itemSourcePropertyName null and
				// allowSpecialLocations true.
				_PropertyName = propertyName;
				_ItemSourcePropertyName = null;
				AllowSpecialLocations = true;
			}
			/// <summary>
			/// The same as the three-argument form with allowSpecialLocations true.
			/// </summary>
			public CreateSearchCriteriaStandardLocation(string propertyName, string itemSourcePropertyName)
			{
				_PropertyName = propertyName;
				_ItemSourcePropertyName = itemSourcePropertyName;
				AllowSpecialLocations = true;
			}
			public CreateSearchCriteriaStandardLocation(string propertyName, string itemSourcePropertyName, bool allowSpecialLocations)
			{
				_PropertyName = propertyName;
				_ItemSourcePropertyName = itemSourcePropertyName;
				AllowSpecialLocations = allowSpecialLocations;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Binds the control's Value to the member. ItemSource selects the
				// DataBindingsBindingSource mode, and ItemSourceProperty names the member it uses,
				// which is null for the one-argument constructor. TabIndex starts at 5.
				CtrlDropdownHostLocation box = new CtrlDropdownHostLocation();
				box.AllowSpecialLocations = AllowSpecialLocations;
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Value", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.ItemSource = CtrlDropdownHostLocation.RelatedItemSource.DataBindingsBindingSource;
				box.ItemSourceProperty = _ItemSourcePropertyName;
				box.Margin = new System.Windows.Forms.Padding(1);
				box.NullValue = null;
				box.Padding = new System.Windows.Forms.Padding(1);
				box.ShowDropdownOnEntry = false;
				box.Size = new System.Drawing.Size(215, 21);
				box.TabIndex = 5;
				box.VerticalOffset = 0;
				return box;
			}

			/// <summary>
			/// Empty; the Value binding carries the location both ways. Pull below is empty too.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardSublocation : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				/// <summary>
				/// "ProdId" and "LocationId" are the defaults the constructor keeps. Change them
				/// through the properties before Create to point the control at other members.
				/// </summary>
				private string _ItemSourcePropertyName = "ProdId";
				private string _LocationSourcePropertyName = "LocationId";
			#endregion
			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}
				public string ItemSourcePropertyName
				{
					get
					{
						return _ItemSourcePropertyName;
					}
					set
					{
						_ItemSourcePropertyName = value;
					}
				}
				public string LocationSourcePropertyName
				{
					get
					{
						return _LocationSourcePropertyName;
					}
					set
					{
						_LocationSourcePropertyName = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardSublocation(string propertyName)
			{
				_PropertyName = propertyName;
			}
			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// Unlike the location editor, it binds the control's Text, not Value. It passes
				// both the item and the location member names, with ItemSource set to the
				// DataBindingsBindingSource mode.
				CtrlDropdownHostSublocation box = new CtrlDropdownHostSublocation();
				box.BorderColor = System.Drawing.Color.LightGray;
				box.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, PropertyName, true));
				box.HorizontalOffset = -1;
				box.ItemSource = CtrlDropdownHostSublocation.RelatedItemSource.DataBindingsBindingSource;
				box.ItemSourceProperty = ItemSourcePropertyName;
				box.LocationSourceProperty = LocationSourcePropertyName;
				box.Margin = new System.Windows.Forms.Padding(1);
				box.Padding = new System.Windows.Forms.Padding(1);
				box.ShowDropdownOnEntry = false;
				box.Size = new System.Drawing.Size(215, 20);
				box.VerticalOffset = 0;
				return box;
			}

			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		public class CreateSearchCriteriaStandardEntity : ICreateSearchCriteria
		{
			// -----------------------
			// Fields
			// -----------------------
			#region Fields
				private string _PropertyName;
				private bool _Nullable;
				/// <summary>
				/// The entity kind handed to the control as EntityType before it refreshes its
				/// data.
				/// </summary>
				private EnumEntities.Enum _EntityType;
			#endregion

			#region Properties
				public string PropertyName
				{
					get
					{
						return _PropertyName;
					}
					set
					{
						_PropertyName = value;
					}
				}

				public bool Nullable
				{
					get
					{
						return _Nullable;
					}
					set
					{
						_Nullable = value;
					}
				}

				public EnumEntities.Enum EntityType
				{
					get
					{
						return _EntityType;
					}
					set
					{
						_EntityType = value;
					}
				}
			#endregion
			// -----------------------
			// Constructors
			// -----------------------
			public CreateSearchCriteriaStandardEntity(EnumEntities.Enum entityType, string propertyName, bool isNullable)
			{
				// Stores the entity kind, the bound member name and whether an empty choice is
				// allowed. Create uses all three.
				_EntityType = entityType;
				_PropertyName = propertyName;
				_Nullable = isNullable;
			}

			// -----------------------
			// Creating Control Method
			// -----------------------
			public Control Create(object bindingSource)
			{
				// A flat drop-down list that autocompletes from its own items. DisplayAllForNull
				// true and HasAddNew false are fixed here, and Nullable comes from the
				// constructor.
				CtrlEntityComboBox box = new CtrlEntityComboBox();
				box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				box.AutoCompleteSource = AutoCompleteSource.ListItems;
				box.BorderColor = System.Drawing.Color.LightGray;
				box.ConvertEnterToTabForDialogs = false;
				// SelectedValue is bound before EntityType and Nullable are set, and before the
				// data source is refreshed.
				box.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, PropertyName, true));
				box.DisplayAllForNull = true;
				box.DropDownStyle = ComboBoxStyle.DropDownList;
				box.EntityType = EntityType;
				box.FlatStyle = FlatStyle.Flat;
				box.FormattingEnabled = true;
				box.HasAddNew = false;
				box.Nullable = Nullable;
				box.Size = new System.Drawing.Size(215, 21);
				// Called last, after EntityType and Nullable are assigned, so the refresh runs
				// with the control's final settings.
				box.RefreshDataSource();
				return box;
			}

			/// <summary>
			/// Empty; the SelectedValue binding carries the entity both ways. Pull below is empty
			/// as well.
			/// </summary>
			public void Push(Control control, object listingCriteria)
			{
			}

			public void Pull(object listingCriteria, Control control)
			{
			}
			// -----------------------
			// Methods
			// -----------------------
		}

		#endregion

	}
}
