/*
 * Builds each instance in a fixed order: static defaults, then the PropertyChanged handler
 * supplied by a virtual hook, then a rules check. It reattaches that handler after
 * deserialization.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using Csla;
using Csla.Data;
using log4net;

namespace Renrenex.Rapid.Module
{
	public partial class GenReportSalesOrderPaymentParam
	{
		// loader
		protected GenReportSalesOrderPaymentParam()
		{
			this.SetStaticDefaultValues();
			this.AddPropertyChangedHandler();
			this.ValidationRules.CheckRules();
		}

		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler propHandler = DoGetPropertyChangedEventHandler();

			if (propHandler != null)
				this.PropertyChanged += propHandler;
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Deserialization does not run the constructor, so the hook's handler is attached again
		/// here.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			this.AddPropertyChangedHandler();
		}
	}
}
