using System;
using System.Data.SqlClient;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only snapshot of a count sheet's lines for printing; CopyFrom replaces the whole
	/// list and leaves it read-only again afterwards.
	/// </summary>
	[Serializable()]
	public class PrintCountSheetLineList : Csla.ReadOnlyListBase<PrintCountSheetLineList, PrintCountSheetLine>
	{
		private PrintCountSheet _Parent;
		public PrintCountSheet Parent
		{
			get
			{ return _Parent; }
		}

		public PrintCountSheetLineList(PrintCountSheet parent)
			: base()
		{
			_Parent = parent;
		}

		public PrintCountSheetLine AddNewItem()
		{
			PrintCountSheetLine newo = base.AddNew();
			newo.Parent = this;
			return newo;
		}

		public void CopyFrom(CountSheet o)
		{
			// The list is normally read-only, so CopyFrom unlocks it for the rebuild and the
			// finally block relocks it even if a line copy throws.
			base.IsReadOnly = false;
			try
			{
				// Clear first so a second copy replaces the lines rather than appending
				// duplicates.
				this.Clear();
				foreach (CountSheetLine newo in o.CountSheetLineList)
				{
					PrintCountSheetLine pline = AddNewItem();
					pline.CopyFromCountSheetLine(newo);
				}
			}
			finally
			{
				base.IsReadOnly = true;
			}
		}

	}


}
