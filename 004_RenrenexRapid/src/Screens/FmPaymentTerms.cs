/*
 * Supplies the shared reference-list screen with the payment-term columns and the calls that load,
 * create and save the list.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Makes and edits the payment terms that customers and vendors are given.
	/// </summary>
	public class FmPaymentTerms : FmReferenceList
	{
		public FmPaymentTerms()
			: base("Payment Terms")
		{
			AddTextColumn("Name", "Name", 300);
			AddTextColumn("DaysDue", "Days Due", 80);
			AddCheckColumn("IsActive", "Active", 70);
		}

		protected override object LoadList()
		{
			return PaymentTermsEditableList.GetPaymentTermsEditableList();
		}

		protected override object NewList()
		{
			return PaymentTermsEditableList.NewPaymentTermsEditableList();
		}

		protected override object SaveList(object list)
		{
			PaymentTermsEditableList saved = ((PaymentTermsEditableList)list).Clone().Save();
			// Refreshed after saving so code that reads the cached terms sees the changes.
			PaymentTermsCacheListManager.Instance.UpdateCache();
			return saved;
		}
	}
}
