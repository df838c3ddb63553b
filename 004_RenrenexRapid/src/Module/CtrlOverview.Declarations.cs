/*
 * Declares shared members of the CtrlOverview partial class. These are a class-wide logger, a
 * static flag, a struct that pairs a title and description LinkLabel with a submenu item, tab
 * action and parameter, an enum of five module kinds, and a parameterless callback delegate.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Renrenex.Rapid.Base;
using log4net;
using ZedGraph;

namespace Renrenex.Rapid.Module
{
  public partial class CtrlOverview : UserControl, IControlByEdition
  {
    /// <summary>
    /// Explicit implementation that returns UserControl's own IsDisposed state.
    /// </summary>
    bool IControlByEdition.IsDisposed
    {
      get { return base.IsDisposed; }
    }

    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Static, so a single value is shared by every CtrlOverview instance in the process.
    /// </summary>
    private static bool haveShowedOverlayMsg = false;

    #region Enumerations
    private struct LinkAction
    {
      public LinkLabel Title, Desc;
      public FmNewRootWindow.SubmenuItem Action;
      public FmNewRootWindow.TabAction Tab;
      public object Param;

      public LinkAction(LinkLabel title,
        LinkLabel desc,
        FmNewRootWindow.SubmenuItem action,
        FmNewRootWindow.TabAction tab,
        object param)
      {
        Title = title;
        Desc = desc;
        Action = action; Tab = tab;
        Param = param;
      }
    };

    private enum ModType
    {
      Vendor,
      PO,
      Inventory,
      SO,
      Customer
    };
    #endregion
    #region Trial expired status GUI

    private delegate void RefreshTrialStatus_Callback();




    #endregion
    #region Interface methods




    #endregion

  }
}
