using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	///This is a generated <see cref="SalesOrderPackLineList"/> business object.
	///This class is a root collection.
	/// </summary>
	[Serializable()]
	public partial class SalesOrderPackLineList : GenSalesOrderPackLineList
	{
	}
}
