/*
 * Holds the footer strings for a printed document. The per-page footer is given at construction,
 * and the end-of-document and end-of-report footers are set afterwards. A watermark depends on the
 * current session's edition.
 */
#region References
#endregion

namespace Renrenex.Rapid.Base
{
	public class PageFooterTextObject
	{
		#region Fields

		private string _PerPageFooter;

		private string _PrintEndOfDocFooter;
		private string _EndofReportFooter;

		#endregion Fields

		#region Properties

		public string PageFooterWatermark
		{
			get
			{
                // This is checked again on every read, so the text is returned only while the Free
                // edition is current; otherwise it is an empty string.
                if (CurrentSession.EditionCurrent == EnumEdition.Free)
				return LanguageHelper.GetResource("Printed by inFlow Inventory");
			else
					return "";
			}
		}

		public string PerPageFooter
		{
			get{return _PerPageFooter;}
			set{_PerPageFooter=value;}
		}
		#endregion Properties

		public PageFooterTextObject(string perPageFooter)
		{
			_PerPageFooter=perPageFooter;
		}

		public string PrintEndOfDocFooter
		{
			get	{return _PrintEndOfDocFooter;}
			set	{_PrintEndOfDocFooter = value;}
		}

		public string EndofReportFooter
		{
			get { return _EndofReportFooter; }
			set { _EndofReportFooter = value; }
		}
	}
} // end Renrenex.Base
