/*
 * Pairs each kind of file attachment with a display text and its integer value. The five entries
 * are built into a static array the first time List is read. GetDisplayText looks up a value's
 * text by scanning that array.
 */
#region References
using System.Collections.Generic;
#endregion

namespace Renrenex.Rapid.Base {
  public class EnumFileAttachmentType {
    #region Enums

    /// <summary>
    /// Explicitly mapped to table FileAttachmentType in DB
    /// </summary>
    public enum Enums {
      ProductPicture = 1,
      CompanyLogoPicture = 2,
      FileAttachment = 3,
      CustomDocument = 4,
      CustomDocumentPicture = 5,
    }

    #endregion Enums

    #region Fields

    private static EnumFileAttachmentType[] list;
    private string _DisplayText;

    private int _Value;

    #endregion Fields
    /// <summary>
    /// Entries follow enum values 1 to 5 in order, and each display text is the enum member's own
    /// name.
    /// </summary>
    private static void init() {
      list = new EnumFileAttachmentType[5];
      list[0] = new EnumFileAttachmentType("ProductPicture", (int)Enums.ProductPicture);
      list[1] = new EnumFileAttachmentType("CompanyLogoPicture", (int)Enums.CompanyLogoPicture);
      list[2] = new EnumFileAttachmentType("FileAttachment", (int)Enums.FileAttachment);
      list[3] = new EnumFileAttachmentType("CustomDocument", (int)Enums.CustomDocument);
      list[4] = new EnumFileAttachmentType("CustomDocumentPicture", (int)Enums.CustomDocumentPicture);
    }

    #region Properties

    public static EnumFileAttachmentType[] List {
      get {
        // The list field stays null until List is first read, so static code must go through List
        // and not the field.
        if (list == null)
          init();

        return list;
      }
    }

    public string DisplayText {
      get { return _DisplayText; }
      set { _DisplayText = value; }
    }

    public int Value {
      get { return _Value; }
      set { _Value = value; }
    }
    #endregion Properties

    /// <summary>
    /// The scan stops at the first match: GetDisplayText(4) returns "CustomDocument", while 0 or 6
    /// finds nothing and returns an empty string.
    /// </summary>
    public static string GetDisplayText(int value) {
      foreach (EnumFileAttachmentType fileAttachmentType in List) {
        if (fileAttachmentType.Value == value) {
          return fileAttachmentType.DisplayText;
        }
      }
      return "";
    }

    /// <summary>
    /// An instance made here has a null DisplayText and a Value of 0 until its properties are set.
    /// </summary>
    public EnumFileAttachmentType() {
    }

    private EnumFileAttachmentType(string displayText, int value) {
      DisplayText = displayText;
      Value = value;
    }
  }
} // end namespace Renrenex.Rapid.Base
