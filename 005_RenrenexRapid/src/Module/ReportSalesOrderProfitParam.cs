using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The view model used when choosing the parameters for the Sales Order Profit report
	/// </summary>
	[Serializable]
	public partial class ReportSalesOrderProfitParam : GenReportSalesOrderProfitParam
	{
	}
}
