using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	///This is a generated <see cref="SalesOrderPackLine"/> business object.
	///This class is an item of <see cref="SalesOrderPackLineList"/> collection.
	/// </summary>
	[Serializable]
	public partial class SalesOrderPackLine : GenSalesOrderPackLine
	{
	}
}
