/*
 * Subclasses the ZedGraph chart control without adding any behaviour.
 */
#region Using

using System.Windows.Forms;
using ZedGraph;

#endregion

namespace Renrenex.Rapid.Base
{
	public class CtrlGraph : ZedGraphControl
	{


		public CtrlGraph()
		{
        }

	}


}
