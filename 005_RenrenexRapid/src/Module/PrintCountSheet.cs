/*
 * Turns a count sheet into a generic printable document for the inventory module. Each constructor
 * takes a capitalization handler from the manipulator launcher, and the four case wrappers pass
 * labels through it. When the handler is null, the wrappers return the labels unchanged.
 * GetGenericDocBOForCountSheet fills the header box, adds one line item per count sheet line and
 * then sets the footer fields.
 */
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	public class PrintCountSheet : GenPrintCountSheet
	{
		/// <summary>
		/// Shapes the case of printed labels. It can be replaced or set to null through
		/// CapitalizationHandler, and a null handler makes every case wrapper return its input as
		/// is.
		/// </summary>
		private Renrenex.Rapid.Base.IPrintCapitalizationHandler _CapitalizationHandler;


		public PrintCountSheet(CountSheet o) : base(o) 
		{
			_CapitalizationHandler = Base.PrintManipulatorLauncher.GetManipulator();
		}

		public PrintCountSheet() : base()
		{
			_CapitalizationHandler = Renrenex.Rapid.Base.PrintManipulatorLauncher.GetManipulator();
		}

		public Renrenex.Rapid.Base.IPrintCapitalizationHandler CapitalizationHandler
		{
			get { return _CapitalizationHandler; }
			set { _CapitalizationHandler = value; }
		}

		/// <summary>
		/// A null handler means no case change: for example, TitleFieldCase("Count Sheet") then
		/// returns "Count Sheet" exactly.
		/// </summary>
		public string TitleFieldCase(string title) { if (_CapitalizationHandler == null) return title; return _CapitalizationHandler.TitleFieldCase(title); }
		public string ColumnHeaderCase(string columnHeader) { if (_CapitalizationHandler == null) return columnHeader; return _CapitalizationHandler.ColumnHeaderCase(columnHeader); }
		public string SummaryFieldCase(string summaryField) { if (_CapitalizationHandler == null) return summaryField; return _CapitalizationHandler.SummaryFieldCase(summaryField); }
		public string OtherFieldCase(string otherField) { if (_CapitalizationHandler == null) return otherField; return _CapitalizationHandler.OtherFieldCase(otherField); }


		public string StrStatus
		{
			get { return EnumCountSheetStatus.GetDisplayText(Status); }
		}

		/// <summary>
		/// When the sheet has any lines, docCols must hold at least six columns, because line
		/// widths are read from Columns[0] to Columns[5]. With no lines, the loop never runs and
		/// the document carries only header and footer fields.
		/// </summary>
		public Renrenex.Rapid.Base.PrtGenericDocBO GetGenericDocBOForCountSheet(Renrenex.Rapid.Base.PrintedDocumentColumns docCols)
		{
			Renrenex.Rapid.Base.PrtGenericDocBO r = new Base.PrtGenericDocBO();

			r.DocModule = Renrenex.Rapid.Base.PrtGenericDocBO.Module.Inventory;

			// Loads the shared header and footer with the same capitalization handler before the
			// count sheet's own fields are set.
			r.LoadCommonHeaderFooter(CapitalizationHandler);

			r.HdrDocTitle = TitleFieldCase("Count Sheet");
			r.HdrBoxField1Lbl = OtherFieldCase("Sheet #");
			r.HdrBoxField1 = this.CountSheetNumber;
			r.HdrBoxField2Lbl = OtherFieldCase("Start Date");
			r.HdrBoxField2 = this.StrStartedDate;
			r.HdrBoxField3Lbl = OtherFieldCase("Complete Date");
			r.HdrBoxField3 = this.StrCompletedDate;
			r.HdrBoxField4Lbl = OtherFieldCase("Status");
			r.HdrBoxField4 = this.StrStatus;


			// On each line, name, location and both quantities are shown. Description and
			// sublocation visibility follow company preferences. The last two slots are empty,
			// hidden and given width -1.
			foreach (PrintCountSheetLine newo in PrintCountSheetLineList)
			{
				r.PrintFillAddLineItem(ColumnHeaderCase("Name"), newo.ItemName,
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.left, true, docCols.Columns[0].ScreenWidth,
					ColumnHeaderCase("Description"), newo.Description,
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.left, CompanyPreferences.Instance.ShowDescription, docCols.Columns[1].ScreenWidth,
					ColumnHeaderCase("Location"), newo.LocationName,
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[2].ScreenWidth,
					ColumnHeaderCase("Sublocation"), newo.Sublocation,
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.right, CompanyPreferences.Instance.ShowSublocation, docCols.Columns[3].ScreenWidth,
					ColumnHeaderCase("System Quantity"), newo.StrSnapshotQtyStruct,
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[4].ScreenWidth,
					ColumnHeaderCase("Counted Quantity"), newo.StrCountedQtyStruct,
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, docCols.Columns[5].ScreenWidth,
					ColumnHeaderCase(""), "",
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1,
					ColumnHeaderCase(""), "",
					Renrenex.Rapid.Base.PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1);
			}


			// The footer shows who counted the sheet and its remarks.
			r.BottomLeftMiscLbl = OtherFieldCase("Counted By");
			r.BottomLeftMisc = this.CountedBy;
			r.BottomLeftRemarksLbl = OtherFieldCase("Remarks");
			r.BottomLeftRemarks = this.Remarks;

			return r;
		}
	}
}
