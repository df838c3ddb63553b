/*
 * Supplies a cached read-only list that pairs message-type ids 1 to 3 with display names, plus an
 * enum with the same values.
 */
using System;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class EnumForumMessageType : NameValueListBase<int, string> {
    private static EnumForumMessageType _list;
    public static EnumForumMessageType GetEnumForumMessageType() {
      // The list is built on first request; InvalidateCache clears the field so the next call
      // rebuilds it.
      if (_list == null) {
        _list = new EnumForumMessageType();
      }
      return _list;
    }

    public static void InvalidateCache() {
      _list = null;
    }

    private EnumForumMessageType() {
      // The list has to be writable while the pairs are added, then it is locked again.
      IsReadOnly = false;

      Add(new NameValuePair(1, "Question"));
      Add(new NameValuePair(2, "Tip"));
      Add(new NameValuePair(3, "Answered"));

      IsReadOnly = true;
    }

    #region Message Types
    public enum MessageTypes {
      Question = 1,
      Tip = 2,
      Answered = 3
    }
    #endregion
  }
}
