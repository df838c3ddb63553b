/*
 * Gives factory access to a list of inFlowMessagesUser entries whose data handling comes from
 * GeninFlowMessagesUserList. GetFromStoredProcedure runs GetFromStoredProcedureCommand through the
 * data portal and returns the list that the executed command carries.
 */
#region Using directives

using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class inFlowMessagesUserList : GeninFlowMessagesUserList
  {
    #region Factory Methods

    internal static inFlowMessagesUserList NewinFlowMessagesUserList()
    {
      return new inFlowMessagesUserList();
    }

    /// <summary>
    /// Fills a new list from a reader the caller owns, using the inherited Fetch.
    /// </summary>
    internal static inFlowMessagesUserList GetinFlowMessagesUserList(NullableDataReader dr)
    {
      inFlowMessagesUserList obj = new inFlowMessagesUserList();
      obj.Fetch(dr);
      return obj;
    }

    public inFlowMessagesUserList()
    {
      // Use factory methods and do not use direct creation.
    }

    #endregion

    #region Data Access methods

    /// <summary>
    /// Loads a <see cref="inFlowMessagesUserList" /> collection.
    /// </summary>
    public static inFlowMessagesUserList GetFromStoredProcedure(int? UserId)
    {
      var cmd = new GetFromStoredProcedureCommand(UserId);
      // The returned command is the one that ran, so its list field holds the loaded rows.
      cmd = DataPortal.Execute(cmd);
      return cmd.list;
    }

    #endregion
    #region Data Access - Create

    /// <summary>
    /// Create command object.
    /// </summary>
    [Serializable]
    public class GetFromStoredProcedureCommand : GeninFlowMessagesUserList.GenGetFromStoredProcedureCommand
    {
      #region Business Methods

      /// <summary>
      /// Only passes UserId on to the base command, which does the work.
      /// </summary>
      public GetFromStoredProcedureCommand(int? UserId)
          : base(UserId)
      {
      }

      #endregion
    }

    #endregion
  }
}
