/*
 * Provides the print-settings page for custom documents. A sidebar on the left lists the cached
 * custom documents, and a detail panel on the right edits the selected record through
 * customDocumentBindingSource. Every action works on the single record held in _CustomDocument:
 * selecting, adding, deleting, reimporting, exporting and saving. Selecting an entry loads the
 * record by id and rebinds it. Saving keeps a clone so a failed save can restore the edited state.
 * Adding or deleting a record rebuilds the sidebar list from CustomDocumentCacheListManager.
 */
using System;
using Renrenex.Rapid.Base;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Pabo.MozBar;

namespace
  Renrenex.Rapid.Module
{
  public class CtrlPrintSettingCustom : BaseUserControl, ISecuredControl, IControlByEdition
  {
    /// <summary>
    /// The record currently bound to the detail panel. It is replaced, not mutated, on each select,
    /// save, delete or rollback.
    /// </summary>
    private CustomDocument _CustomDocument;
    private OpenFileDialog customDocumentOpenFileDialog;
    private SaveFileDialog customDocumentSaveFileDialog;

    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    public
      CtrlPrintSettingCustom()
      : base()
    {
      InitializeComponent();

      _CustomDocument = CustomDocument.NewCustomDocument();

      this.customDocumentOpenFileDialog = new OpenFileDialog();
      this.customDocumentSaveFileDialog = new SaveFileDialog();

      this.customDocumentOpenFileDialog.Filter = "Word Documents|*.DOC;*.DOCX|All Files|*.*";
      this.customDocumentSaveFileDialog.Filter = "Word Documents|*.DOC;*.DOCX|All Files|*.*";

      // Adding the dialogs to components ties their lifetime to this control, so Dispose releases
      // them together with the designer components.
      this.components.Add(this.customDocumentOpenFileDialog);
      this.components.Add(this.customDocumentSaveFileDialog);


      // Replaces the designer-time type placeholder with the real list of document types; the type
      // combo binds its SelectedValue to the "Value" member of these entries.
      enumCustomDocumentTypeBindingSource.DataSource = Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.List;
    }

    #region Overrides

    protected
      override void
      OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Both registrations let the managers call RefreshUIFromSecurityRights and
      // RefreshUIFromEdition later.
      SecurityManager.Instance.RegisterSecuredControls(this);
      EditionControlsManager.Instance.RegisterEditionControls(this);

      UpdateEnableControls();

      // The order of the four images fixes their indices 0 to 3, which GetImageListPosition
      // returns; reordering these lines changes which picture each document type shows.
      ctrlMozPanel.ImageList = new ImageList();
      ctrlMozPanel.ImageList.ImageSize = new Size(100, 100);
      ctrlMozPanel.ImageList.ColorDepth = ColorDepth.Depth32Bit;
      ctrlMozPanel.ImageList.TransparentColor = Color.Transparent;
      ctrlMozPanel.ImageList.Images.Add(Renrenex.Rapid.Base.Properties.Resources.DlgCustomDocumentType_Sales1);
      ctrlMozPanel.ImageList.Images.Add(Renrenex.Rapid.Base.Properties.Resources.DlgCustomDocumentType_Sales2);
      ctrlMozPanel.ImageList.Images.Add(Renrenex.Rapid.Base.Properties.Resources.DlgCustomDocumentType_Purchasing1);
      ctrlMozPanel.ImageList.Images.Add(Renrenex.Rapid.Base.Properties.Resources.DlgCustomDocumentType_Purchasing2);

      UILanguage.RegisterAndUpdateAll(this);

      // Runs after the ImageList exists, because each sidebar item stores an index into it.
      InitializeCustomDocumentList();
    }
    #endregion


    #region Sidebar Selection

    private void
      InitializeCustomDocumentList()
    {
      // Layout is suspended while the whole list is rebuilt, so the pane is not re-laid-out once
      // per added item.
      SuspendLayout();

      ctrlMozPanel.Items.Clear();

      foreach (CustomDocumentCacheObject c in CustomDocumentCacheListManager.Instance.Cache)
      {
        MozItem item = new MozItem();
        item.Text = c.DocumentName;
        item.Cursor = Cursors.Hand;
        item.ItemStyle = MozItemStyle.TextAndPicture;

        // The same image index is used for the focus, normal and selected states, so an item looks
        // the same in each state.
        item.Images.Focus = GetImageListPosition((Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums)c.CustomDocumentType);
        item.Images.Normal = GetImageListPosition((Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums)c.CustomDocumentType);
        item.Images.Selected = GetImageListPosition((Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums)c.CustomDocumentType);

        // The cache object kept in Tag is what the selection handlers read to find the document
        // id.
        item.Tag = c;

        ctrlMozPanel.Items.Add(item);
      }

      if (ctrlMozPanel.Items.Count > 0)
      {
        ctrlMozPanel.SelectItem(0);
      }
      // The "click Add New" hint panel is visible only when the cache produced no entries.
      ctrlNoCustomDocPanel.Visible = ctrlMozPanel.Items.Count <= 0;

      ResumeLayout(false);
    }

    #endregion

    private
      void
      SelectCustomDocument(int addedCustomDocumentId)
    {
      // Linear search by document id. When nothing matches, for example id 0 after a cancelled add
      // dialog, the current selection stays as it is.
      foreach (MozItem item in ctrlMozPanel.Items)
      {
        CustomDocumentCacheObject c = item.Tag as CustomDocumentCacheObject;
        if (c != null &&
            c.CustomDocumentId == addedCustomDocumentId)
        {
          item.SelectItem();
          return;
        }
      }
    }


    private void
      RebindCustomDocument(int customDocumentId)
    {
      // Loads a fresh copy from the store, so edits left unsaved on the previous record are not
      // carried over.
      CustomDocument c = CustomDocument.GetCustomDocument(customDocumentId);
      RebindCustomDocument(c);
    }

    private void
      RebindCustomDocument(CustomDocument c)
    {
      _CustomDocument = c;

      customDocumentBindingSource.DataSource = c;

      // Passing false tells the binding source that only the values changed, not the schema. The
      // bound name and type controls re-read from the new object.
      customDocumentBindingSource.ResetBindings(false);

      RefreshPictureBox();
    }

    private
      void
      RefreshPictureBox()
    {
      // When the record has no picture attachment, the picture box keeps whatever image it showed
      // before.
      if (_CustomDocument.PictureFileAttachmentId.HasValue)
      {
        FileAttachment f =
          FileAttachment.GetFileAttachment(_CustomDocument.PictureFileAttachmentId.Value);

        RefreshPictureBox(f.Data);
      }
    }

    private
      void
      RefreshPictureBox(byte[] pictureData)
    {
      using (MemoryStream img = new MemoryStream(pictureData))
      using (Image image = Image.FromStream(img))
      {
        // The image is copied into a new Bitmap because an image loaded with Image.FromStream
        // needs its stream to stay open. The copy lets both the stream and the temporary image be
        // disposed here.
        ctrlStyledPictureBox3.Image = new Bitmap(image);
      }
    }

    private int
      GetImageListPosition(Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums type)
    {
      // Maps each type to its position in the OnLoad image list, for example PO_OrderLines to 2
      // (Purchasing1). Any other value falls through to 0.
      switch (type)
      {
        case Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.SO_OrderLines: return 0;
        case Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.SO_SingleDocument: return 1;
        case Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.PO_OrderLines: return 2;
        case Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.PO_SingleDocument: return 3;
      }
      return 0;
    }

    #region ISecuredControl Members

    bool ISecuredControl.IsDisposed
    {
      get { return base.IsDisposed; }
    }

    public
      void
      RefreshUIFromSecurityRights()
    {
      UpdateEnableControls();
    }

    #endregion

    #region Security

    void
      UpdateEnableControls()
    {
      // One rights flag controls whether the controls on this page are enabled. The same check
      // runs on load, on a security change and on an edition change.
      bool enable = User.SecurityInstance.CanEditPrintSettings;

      UIHelper.SetEnableControls(enable,
        this,
        null,
        null);
    }
    #endregion

    #region IControlByEdition Members

    bool IControlByEdition.IsDisposed
    {
      get { return base.IsDisposed; }
    }

    public
      void
      RefreshUIFromEdition()
    {
      UpdateEnableControls();
    }

    #endregion

    #region Main Controls

    private void
      bttnAddNewCustomDoc_Click(object sender, EventArgs e)
    {
      // Two dialogs run in sequence: first choose the type, then create the document of that type.
      // Cancelling the first dialog ends the method without rebuilding the list.
      Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums type;
      using (DlgCustomDocumentType ctrl = new DlgCustomDocumentType())
      {
        ctrl.ShowDialog(this.ParentForm);
        if (ctrl.DialogResult != DialogResult.OK)
        {
          return;
        }

        type = ctrl.DocumentType;
      }

      // You selected a type, now create it.

      int addedCustomDocumentId = 0;

      using (DlgCustomDocumentAdd c = new DlgCustomDocumentAdd(type))
      {
        c.ShowDialog(this.ParentForm);
        if (c.DialogResult == DialogResult.OK)
        {
          addedCustomDocumentId = c.AddedCustomDocumentId;
        }
      }

      // The list is rebuilt whether or not the add dialog succeeded. addedCustomDocumentId stays 0
      // unless the dialog returned OK.
      InitializeCustomDocumentList();
      SelectCustomDocument(addedCustomDocumentId);
    }

    #endregion

    #region SaveStrategy, EditStrategy, IsDirty()

    public
      BaseUserControl.SaveStatus
      SaveRecord()
    {
      // Pushes any value still being typed into the binding before EndEdit commits it to
      // _CustomDocument.
      BaseCtrlForm.EndEditToDatabinding(this);

      SaveStatus ret = SaveStatus.NoChange;

      // List-changed events are muted during the save and turned back on in finally before the
      // rebind.
      customDocumentBindingSource.RaiseListChangedEvents = false;
      customDocumentBindingSource.EndEdit();

      // The clone is a snapshot of the edited state. If Save throws, the control puts this
      // snapshot back, so the user's edits survive a failed save.
      CustomDocument rollback = _CustomDocument.Clone();

      try
      {
        // Save the header
        if (_CustomDocument.IsNew)
        {
          // Save returns the persisted object, and that object replaces the field. New records
          // call Save() and existing ones call Save(true).
          _CustomDocument = _CustomDocument.Save();
        }
        else
        {
          _CustomDocument = _CustomDocument.Save(true);
        }

        ret = SaveStatus.Success;
        rollback = null;
      }
      catch (Exception ex)
      {
        if (rollback != null)
        {
          _CustomDocument = rollback;
        }
        rollback = null;
        // Handling happens after the rollback, so the handler receives the restored record.
        StandardExceptionHandler.PublicInstance.HandleException(ex, _CustomDocument);
      }
      finally
      {
        // POSTCONDITION :
        // Make sure we leave the header in a valid state
        if (rollback != null)
        {
          _CustomDocument = rollback;
        }

        customDocumentBindingSource.RaiseListChangedEvents = true;
        // Rebinding always happens, whether the save succeeded or failed, so the panel shows
        // either the saved object or the restored clone.
        RebindCustomDocument(_CustomDocument);
      }

      return ret;
    }

    #endregion

    #region Helpers

    private
      bool
      UploadDocument()
    {
      // Returns true only when a file was chosen, it exists, MailMergeLibrary accepted it and
      // nothing threw. Cancel returns false.
      DialogResult dr = customDocumentOpenFileDialog.ShowDialog(this);
      if (dr == DialogResult.OK)
      {
        string filename = customDocumentOpenFileDialog.FileName;
        if (!File.Exists(filename))
        {
          DlgPopupDialog.ShowDialog(this.ParentForm,
            PopupDialogType.Error,
            "Template file does not exist");
          return false;
        }

        try
        {
          // The template data is written into _CustomDocument itself, so the record becomes dirty
          // and still has to be saved through SaveRecord.
          if (!Renrenex.Rapid.Base.CustomDocument.MailMergeLibrary.UpdateCustomDocumentData(filename, _CustomDocument))
          {
            return false;
          }

          // We are currently creating, viewing or editing a CustomDocument Record,
          // and we just uploaded a new template through an action other than setting
          // the Picture file attachment field to this.
          if (_CustomDocument.UpdatePicture != null &&
            !Util.IsEmpty(_CustomDocument.UpdatePicture.Data))
          {
            // The preview is refreshed only when the import produced non-empty picture data.
            RefreshPictureBox(_CustomDocument.UpdatePicture.Data);
          }
        }
        catch (Exception ex)
        {
          log.Error(ex);
          StandardExceptionHandler.PublicInstance.HandleException(ex);
          return false;
        }

        return true;
      }

      return false;
    }

    #endregion Helpers

    #region Event Handlers

    private
      void
      ctrlMozPanel_ItemSelected(object sender, MozItemEventArgs e)
    {
      CustomDocumentCacheObject c = e.MozItem.Tag as CustomDocumentCacheObject;
      if (c == null)
      {
        return;
      }

      // Asks about unsaved changes only when the record is dirty and the user picked a different
      // document. Choosing the same entry again just reloads it.
      if (_CustomDocument != null &&
        _CustomDocument.IsDirty &&
        c.CustomDocumentId != _CustomDocument.CustomDocumentId &&
        !AllowNavigateAway())
      {
        return;
      }

      RebindCustomDocument(c.CustomDocumentId);
    }

    #region AllowNavigateAway()

    public
      bool
      AllowNavigateAway()
    {
      // Save runs SaveRecord and lets the helper decide from its status. DontSave discards the
      // changes. Any other choice blocks the navigation.
      UIHelper.NavigationChoices navCh = UIHelper.PromptOrAutoSave(
        this.ParentForm,
        _CustomDocument,
        false);
      switch (navCh)
      {
        case UIHelper.NavigationChoices.Save:
          return UIHelper.AllowNavigateAwayAfterSave(this.ParentForm, SaveRecord());

        case UIHelper.NavigationChoices.DontSave:
          return true;

        default:
          return false;
      }
    }
    #endregion


    private
      void
      ctrlStyledButton2_Click(object sender, EventArgs e)
    {
      // An unsaved new record has no stored row, so for it Delete does nothing.
      if (!_CustomDocument.IsNew)
      {
        GenCustomDocument.DeleteCustomDocument(_CustomDocument.CustomDocumentId);
        // After the delete, a blank record is bound, the cache is reloaded from the store and the
        // sidebar is rebuilt, so the deleted entry disappears.
        RebindCustomDocument(CustomDocument.NewCustomDocument());
        CustomDocumentCacheListManager.Instance.ForceInitializeCache();
        InitializeCustomDocumentList();
      }
    }

    #region Custom Attachment Navigation

    private
      void
      bttnReimportDoc_Click(object sender, EventArgs e)
    {
      UploadDocument();
    }

    private
      void
      bttnExport_Click(object sender, EventArgs e)
    {
      try
      {
        // The dialog is pre-filled with the record's file name after sanitizing it.
        // FileMode.Create overwrites a file that already exists.
        customDocumentSaveFileDialog.FileName = StringUtil.SanitizeFileName(_CustomDocument.FileName);
        DialogResult dr = customDocumentSaveFileDialog.ShowDialog(this);
        if (dr == DialogResult.OK)
        {
          string filename = customDocumentSaveFileDialog.FileName;
          FileAttachment fa = FileAttachment.GetFileAttachment(_CustomDocument.FileAttachmentId);
          using (BinaryWriter binWriter = new BinaryWriter(new FileStream(filename, FileMode.Create)))
          {
            binWriter.Write(fa.Data);
          }
        }
      }
      catch (System.Exception ex)
      {
        // Failures while reading the attachment or writing the file are logged and reported; they
        // do not propagate.
        log.Error(ex);
        StandardExceptionHandler.PublicInstance.HandleException(ex);
      }
    }
    #endregion

    public
      bool
      IsDirty()
    {
      // Before any record is bound there is nothing to save, so this reports clean.
      if (_CustomDocument == null)
      {
        return false;
      }

      return _CustomDocument.IsDirty;
    }


    protected
      override
      void
      Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        // components holds the two file dialogs, the binding sources and the tooltip provider
        // created with it.
        components.Dispose();
      }

      base.Dispose(disposing);
    }


    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private TooltipBase visualTipProvider1;
    private MozItem ctrlSidebarGeneral;
    private MozItem ctrlSidebarTemplates;
    private MozItem ctrlSidebarCustom;
    private CtrlStyledSplitContainer ctrlStyledSplitContainer1;
    private CtrlStyledButton bttnAddNewCustomDoc;
    private CtrlCustomPanel ctrlCustomPanel2;
    private CtrlStyledPictureBox ctrlStyledPictureBox3;
    private CtrlStyledButton bttnDelete;
    private CtrlStyledButton bttnReimportDoc;
    private CtrlStyledComboBox ctrlItemType;
    private Label label7;
    private CtrlStyledTextBox ctrlDocName;
    private Label label6;
    private Label label8;
    private Label label4;
    private CtrlStyledSplitContainer ctrlStyledSplitContainer2;
    private MozPane ctrlMozPanel;
    private BindingSource customDocumentBindingSource;
    private BindingSource enumCustomDocumentTypeBindingSource;
    private CtrlCustomPanel ctrlNoCustomDocPanel;
    private Label label1;
    private CtrlStyledButton bttnExport;

    /// <summary>
    /// Builds a vertical split. Its left half holds the add button above the sidebar pane; its
    /// right half holds the detail panel, in which the name box and type combo bind to
    /// customDocumentBindingSource and the hint panel overlays the editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
      Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPrintSettingCustom));
      Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
      Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
      this.visualTipProvider1 = new TooltipBase(this.components);
      this.ctrlSidebarGeneral = new MozItem();
      this.ctrlSidebarTemplates = new MozItem();
      this.ctrlSidebarCustom = new MozItem();
      this.ctrlStyledSplitContainer1 = new CtrlStyledSplitContainer();
      this.ctrlStyledSplitContainer2 = new CtrlStyledSplitContainer();
      this.bttnAddNewCustomDoc = new CtrlStyledButton();
      this.ctrlMozPanel = new MozPane();
      this.ctrlCustomPanel2 = new CtrlCustomPanel();
      this.ctrlNoCustomDocPanel = new CtrlCustomPanel();
      this.label1 = new Label();
      this.ctrlStyledPictureBox3 = new CtrlStyledPictureBox();
      this.bttnDelete = new CtrlStyledButton();
      this.bttnReimportDoc = new CtrlStyledButton();
      this.ctrlItemType = new CtrlStyledComboBox();
      this.customDocumentBindingSource = new BindingSource(this.components);
      this.enumCustomDocumentTypeBindingSource = new BindingSource(this.components);
      this.label7 = new Label();
      this.ctrlDocName = new CtrlStyledTextBox();
      this.label6 = new Label();
      this.label8 = new Label();
      this.label4 = new Label();
      this.bttnExport = new CtrlStyledButton();
      this.ctrlStyledSplitContainer1.Panel1.SuspendLayout();
      this.ctrlStyledSplitContainer1.Panel2.SuspendLayout();
      this.ctrlStyledSplitContainer1.SuspendLayout();
      this.ctrlStyledSplitContainer2.Panel1.SuspendLayout();
      this.ctrlStyledSplitContainer2.Panel2.SuspendLayout();
      this.ctrlStyledSplitContainer2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).BeginInit();
      this.ctrlCustomPanel2.SuspendLayout();
      this.ctrlNoCustomDocPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.customDocumentBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.enumCustomDocumentTypeBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // visualTipProvider1
      // 
      this.visualTipProvider1.Opacity = 0.95;
      visualTipOfficeRenderer1.BackColor = Color.FromArgb(232, 232, 232);
      visualTipOfficeRenderer1.BackColorGradient = Color.FromArgb(209, 209, 209);
      visualTipOfficeRenderer1.BorderColor = Color.Gray;
      this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
      this.visualTipProvider1.Shadow = (Skybound.VisualTips.VisualTipShadow)2;
      // 
      // ctrlSidebarGeneral
      // 
      this.ctrlSidebarGeneral.Images.Focus = -1;
      this.ctrlSidebarGeneral.Images.FocusImage = null;
      this.ctrlSidebarGeneral.Images.Normal = -1;
      this.ctrlSidebarGeneral.Images.NormalImage = null;
      this.ctrlSidebarGeneral.Images.Selected = -1;
      this.ctrlSidebarGeneral.Images.SelectedImage = null;
      this.ctrlSidebarGeneral.Location = new Point(2, 2);
      this.ctrlSidebarGeneral.Name = "ctrlSidebarGeneral";
      this.ctrlSidebarGeneral.Size = new Size(40, 57);
      this.ctrlSidebarGeneral.TabIndex = 0;
      this.visualTipProvider1.SetVisualTip(this.ctrlSidebarGeneral, visualTip1);
      // 
      // ctrlSidebarTemplates
      // 
      this.ctrlSidebarTemplates.Images.Focus = 1;
      this.ctrlSidebarTemplates.Images.FocusImage = ((Image)(resources.GetObject("resource.FocusImage")));
      this.ctrlSidebarTemplates.Images.Normal = 1;
      this.ctrlSidebarTemplates.Images.NormalImage = ((Image)(resources.GetObject("resource.NormalImage")));
      this.ctrlSidebarTemplates.Images.Selected = 1;
      this.ctrlSidebarTemplates.Images.SelectedImage = ((Image)(resources.GetObject("resource.SelectedImage")));
      this.ctrlSidebarTemplates.Location = new Point(69, 2);
      this.ctrlSidebarTemplates.Name = "ctrlSidebarTemplates";
      this.ctrlSidebarTemplates.Size = new Size(40, 57);
      this.ctrlSidebarTemplates.TabIndex = 1;
      this.visualTipProvider1.SetVisualTip(this.ctrlSidebarTemplates, visualTip2);
      // 
      // ctrlSidebarCustom
      // 
      this.ctrlSidebarCustom.Images.Focus = 2;
      this.ctrlSidebarCustom.Images.FocusImage = ((Image)(resources.GetObject("resource.FocusImage1")));
      this.ctrlSidebarCustom.Images.Normal = 2;
      this.ctrlSidebarCustom.Images.NormalImage = ((Image)(resources.GetObject("resource.NormalImage1")));
      this.ctrlSidebarCustom.Images.Selected = 2;
      this.ctrlSidebarCustom.Images.SelectedImage = ((Image)(resources.GetObject("resource.SelectedImage1")));
      this.ctrlSidebarCustom.Location = new Point(154, 2);
      this.ctrlSidebarCustom.Name = "ctrlSidebarCustom";
      this.ctrlSidebarCustom.Size = new Size(40, 57);
      this.ctrlSidebarCustom.TabIndex = 2;
      this.visualTipProvider1.SetVisualTip(this.ctrlSidebarCustom, visualTip3);
      // 
      // ctrlStyledSplitContainer1
      // 
      this.ctrlStyledSplitContainer1.Dock = DockStyle.Fill;
      this.ctrlStyledSplitContainer1.FixedPanel = FixedPanel.Panel1;
      this.ctrlStyledSplitContainer1.IsSplitterFixed = true;
      this.ctrlStyledSplitContainer1.Location = new Point(0, 1);
      this.ctrlStyledSplitContainer1.Name = "ctrlStyledSplitContainer1";
      // 
      // ctrlStyledSplitContainer1.Panel1
      // 
      this.ctrlStyledSplitContainer1.Panel1.Controls.Add(this.ctrlStyledSplitContainer2);
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer1.Panel1, visualTip4);
      // 
      // ctrlStyledSplitContainer1.Panel2
      // 
      this.ctrlStyledSplitContainer1.Panel2.Controls.Add(this.ctrlCustomPanel2);
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer1.Panel2, visualTip5);
      this.ctrlStyledSplitContainer1.Size = new Size(876, 657);
      this.ctrlStyledSplitContainer1.SplitterDistance = 125;
      this.ctrlStyledSplitContainer1.TabIndex = 0;
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer1, visualTip6);
      // 
      // ctrlStyledSplitContainer2
      // 
      this.ctrlStyledSplitContainer2.Dock = DockStyle.Fill;
      this.ctrlStyledSplitContainer2.FixedPanel = FixedPanel.Panel1;
      this.ctrlStyledSplitContainer2.IsSplitterFixed = true;
      this.ctrlStyledSplitContainer2.Location = new Point(0, 0);
      this.ctrlStyledSplitContainer2.Name = "ctrlStyledSplitContainer2";
      this.ctrlStyledSplitContainer2.Orientation = Orientation.Horizontal;
      // 
      // ctrlStyledSplitContainer2.Panel1
      // 
      this.ctrlStyledSplitContainer2.Panel1.Controls.Add(this.bttnAddNewCustomDoc);
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer2.Panel1, visualTip7);
      // 
      // ctrlStyledSplitContainer2.Panel2
      // 
      this.ctrlStyledSplitContainer2.Panel2.Controls.Add(this.ctrlMozPanel);
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer2.Panel2, visualTip8);
      this.ctrlStyledSplitContainer2.Size = new Size(125, 657);
      this.ctrlStyledSplitContainer2.SplitterDistance = 90;
      this.ctrlStyledSplitContainer2.TabIndex = 236;
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledSplitContainer2, visualTip9);
      // 
      // bttnAddNewCustomDoc
      // 
      this.bttnAddNewCustomDoc.AutoEllipsis = true;
      this.bttnAddNewCustomDoc.BackColor = Color.FromArgb(245, 245, 245);
      this.bttnAddNewCustomDoc.BackColor2 = Color.FromArgb(225, 225, 225);
      this.bttnAddNewCustomDoc.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.bttnAddNewCustomDoc.BorderColor = Color.FromArgb(200, 200, 200);
      this.bttnAddNewCustomDoc.FlatStyle = FlatStyle.Flat;
      this.bttnAddNewCustomDoc.Font = new Font("Arial", 9F);
      this.bttnAddNewCustomDoc.ForeColor = Color.FromArgb(90, 90, 90);
      this.bttnAddNewCustomDoc.Location = new Point(3, 0);
      this.bttnAddNewCustomDoc.Name = "bttnAddNewCustomDoc";
      this.bttnAddNewCustomDoc.OverriddenSize = new Size(120, 90);
      this.bttnAddNewCustomDoc.Size = new Size(120, 90);
      this.bttnAddNewCustomDoc.TabIndex = 235;
      this.bttnAddNewCustomDoc.Text = "Add New\r\nCustom Doc";
      this.bttnAddNewCustomDoc.UseVisualStyleBackColor = true;
      visualTip10.Text = "Create a new type of custom document";
      this.visualTipProvider1.SetVisualTip(this.bttnAddNewCustomDoc, visualTip10);
      this.bttnAddNewCustomDoc.Click += new EventHandler(this.bttnAddNewCustomDoc_Click);
      // 
      // ctrlMozPanel
      // 
      this.ctrlMozPanel.BackColor = Color.Transparent;
      this.ctrlMozPanel.BorderColor = Color.FromArgb(136, 136, 136);
      this.ctrlMozPanel.BorderStyle = ButtonBorderStyle.None;
      this.ctrlMozPanel.Dock = DockStyle.Fill;
      this.ctrlMozPanel.Font = new Font("Arial", 9F);
      this.ctrlMozPanel.ImageList = null;
      this.ctrlMozPanel.ItemBorderStyles.Focus = ButtonBorderStyle.None;
      this.ctrlMozPanel.ItemBorderStyles.Selected = ButtonBorderStyle.None;
      this.ctrlMozPanel.ItemColors.Background = Color.Transparent;
      this.ctrlMozPanel.ItemColors.Border = Color.Transparent;
      this.ctrlMozPanel.ItemColors.Divider = Color.Transparent;
      this.ctrlMozPanel.ItemColors.FocusBackground = Color.Transparent;
      this.ctrlMozPanel.ItemColors.FocusBorder = Color.Transparent;
      this.ctrlMozPanel.ItemColors.FocusText = Color.FromArgb(90, 90, 90);
      this.ctrlMozPanel.ItemColors.SelectedBackground = Color.Gainsboro;
      this.ctrlMozPanel.ItemColors.SelectedBorder = SystemColors.WindowFrame;
      this.ctrlMozPanel.ItemColors.SelectedText = Color.FromArgb(90, 90, 90);
      this.ctrlMozPanel.ItemColors.Text = Color.FromArgb(90, 90, 90);
      this.ctrlMozPanel.Location = new Point(0, 0);
      this.ctrlMozPanel.Name = "ctrlMozPanel";
      this.ctrlMozPanel.Size = new Size(125, 563);
      this.ctrlMozPanel.TabIndex = 236;
      this.visualTipProvider1.SetVisualTip(this.ctrlMozPanel, visualTip11);
      this.ctrlMozPanel.ItemSelected += new MozItemEventHandler(this.ctrlMozPanel_ItemSelected);
      // 
      // ctrlCustomPanel2
      // 
      this.ctrlCustomPanel2.BackColor = Color.White;
      this.ctrlCustomPanel2.BackColor2 = Color.White;
      this.ctrlCustomPanel2.BorderColor = Color.DarkGray;
      this.ctrlCustomPanel2.BorderStyle = BorderStyle.FixedSingle;
      this.ctrlCustomPanel2.Controls.Add(this.ctrlNoCustomDocPanel);
      this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledPictureBox3);
      this.ctrlCustomPanel2.Controls.Add(this.bttnExport);
      this.ctrlCustomPanel2.Controls.Add(this.bttnDelete);
      this.ctrlCustomPanel2.Controls.Add(this.bttnReimportDoc);
      this.ctrlCustomPanel2.Controls.Add(this.ctrlItemType);
      this.ctrlCustomPanel2.Controls.Add(this.label7);
      this.ctrlCustomPanel2.Controls.Add(this.ctrlDocName);
      this.ctrlCustomPanel2.Controls.Add(this.label6);
      this.ctrlCustomPanel2.Controls.Add(this.label8);
      this.ctrlCustomPanel2.Controls.Add(this.label4);
      this.ctrlCustomPanel2.Dock = DockStyle.Fill;
      this.ctrlCustomPanel2.Location = new Point(0, 0);
      this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
      this.ctrlCustomPanel2.Size = new Size(747, 657);
      this.ctrlCustomPanel2.StickyParent = null;
      this.ctrlCustomPanel2.TabIndex = 1;
      this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip12);
      // 
      // ctrlNoCustomDocPanel
      // 
      this.ctrlNoCustomDocPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.ctrlNoCustomDocPanel.BackColor2 = Color.White;
      this.ctrlNoCustomDocPanel.Controls.Add(this.label1);
      this.ctrlNoCustomDocPanel.Location = new Point(17, 84);
      this.ctrlNoCustomDocPanel.Name = "ctrlNoCustomDocPanel";
      this.ctrlNoCustomDocPanel.Size = new Size(718, 557);
      this.ctrlNoCustomDocPanel.StickyParent = null;
      this.ctrlNoCustomDocPanel.TabIndex = 240;
      this.visualTipProvider1.SetVisualTip(this.ctrlNoCustomDocPanel, visualTip13);
      // 
      // label1
      // 
      this.label1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = Color.FromArgb(90, 90, 90);
      this.label1.Location = new Point(4, 27);
      this.label1.Name = "label1";
      this.label1.Size = new Size(665, 34);
      this.label1.TabIndex = 202;
      this.label1.Text = "Click on the \"Add New Custom Doc\" button on the left to get started.";
      this.visualTipProvider1.SetVisualTip(this.label1, visualTip14);
      // 
      // ctrlStyledPictureBox3
      // 
      this.ctrlStyledPictureBox3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this.ctrlStyledPictureBox3.BorderColor = Color.LightGray;
      this.ctrlStyledPictureBox3.Image = ((Image)(resources.GetObject("ctrlStyledPictureBox3.Image")));
      this.ctrlStyledPictureBox3.Location = new Point(285, 93);
      this.ctrlStyledPictureBox3.Name = "ctrlStyledPictureBox3";
      this.ctrlStyledPictureBox3.Size = new Size(450, 548);
      this.ctrlStyledPictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
      this.ctrlStyledPictureBox3.TabIndex = 242;
      this.ctrlStyledPictureBox3.TabStop = false;
      this.visualTipProvider1.SetVisualTip(this.ctrlStyledPictureBox3, visualTip15);
      // 
      // bttnDelete
      // 
      this.bttnDelete.AutoEllipsis = true;
      this.bttnDelete.BackColor = Color.FromArgb(245, 245, 245);
      this.bttnDelete.BackColor2 = Color.FromArgb(225, 225, 225);
      this.bttnDelete.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.bttnDelete.BorderColor = Color.FromArgb(200, 200, 200);
      this.bttnDelete.FlatStyle = FlatStyle.Flat;
      this.bttnDelete.Font = new Font("Arial", 9F);
      this.bttnDelete.ForeColor = Color.FromArgb(90, 90, 90);
      this.bttnDelete.Location = new Point(202, 193);
      this.bttnDelete.Name = "bttnDelete";
      this.bttnDelete.OverriddenSize = new Size(63, 21);
      this.bttnDelete.Size = new Size(63, 21);
      this.bttnDelete.TabIndex = 250;
      this.bttnDelete.Text = "Delete";
      this.bttnDelete.UseVisualStyleBackColor = true;
      visualTip16.Text = "Remove this custom document template.";
      this.visualTipProvider1.SetVisualTip(this.bttnDelete, visualTip16);
      this.bttnDelete.Click += new EventHandler(this.ctrlStyledButton2_Click);
      // 
      // bttnReimportDoc
      // 
      this.bttnReimportDoc.AutoEllipsis = true;
      this.bttnReimportDoc.BackColor = Color.FromArgb(245, 245, 245);
      this.bttnReimportDoc.BackColor2 = Color.FromArgb(225, 225, 225);
      this.bttnReimportDoc.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.bttnReimportDoc.BorderColor = Color.FromArgb(200, 200, 200);
      this.bttnReimportDoc.FlatStyle = FlatStyle.Flat;
      this.bttnReimportDoc.Font = new Font("Arial", 9F);
      this.bttnReimportDoc.ForeColor = Color.FromArgb(90, 90, 90);
      this.bttnReimportDoc.Location = new Point(124, 161);
      this.bttnReimportDoc.Name = "bttnReimportDoc";
      this.bttnReimportDoc.OverriddenSize = new Size(141, 21);
      this.bttnReimportDoc.Size = new Size(141, 21);
      this.bttnReimportDoc.TabIndex = 248;
      this.bttnReimportDoc.Text = "Reimport Doc";
      this.bttnReimportDoc.UseVisualStyleBackColor = true;
      visualTip17.Text = "Import the custom document template again from a .DOC or .DOCX file.";
      this.visualTipProvider1.SetVisualTip(this.bttnReimportDoc, visualTip17);
      this.bttnReimportDoc.Click += new EventHandler(this.bttnReimportDoc_Click);
      // 
      // ctrlItemType
      // 
      this.ctrlItemType.AutoAdjustItemHeight = false;
      this.ctrlItemType.BorderColor = Color.LightGray;
      this.ctrlItemType.ConvertEnterToTabForDialogs = false;
      this.ctrlItemType.DataBindings.Add(new Binding("SelectedValue", this.customDocumentBindingSource, "CustomDocumentType", true));
      this.ctrlItemType.DataSource = this.enumCustomDocumentTypeBindingSource;
      this.ctrlItemType.DisplayMember = "DisplayText";
      this.ctrlItemType.DrawMode = DrawMode.OwnerDrawVariable;
      this.ctrlItemType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ctrlItemType.FlatStyle = FlatStyle.Flat;
      this.ctrlItemType.FormattingEnabled = true;
      this.ctrlItemType.Location = new Point(124, 121);
      this.ctrlItemType.Margin = new Padding(5);
      this.ctrlItemType.Name = "ctrlItemType";
      this.ctrlItemType.SeparatorColor = Color.FromArgb(90, 90, 90);
      this.ctrlItemType.SeparatorMargin = 1;
      this.ctrlItemType.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
      this.ctrlItemType.SeparatorWidth = 1;
      this.ctrlItemType.Size = new Size(141, 21);
      this.ctrlItemType.TabIndex = 239;
      this.ctrlItemType.ValueMember = "Value";
      this.visualTipProvider1.SetVisualTip(this.ctrlItemType, visualTip18);
      // 
      // customDocumentBindingSource
      // 
      this.customDocumentBindingSource.DataSource = typeof(CustomDocument);
      // 
      // enumCustomDocumentTypeBindingSource
      // 
      this.enumCustomDocumentTypeBindingSource.DataSource = typeof(EnumDisplay);
      // 
      // label7
      // 
      this.label7.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label7.ForeColor = Color.FromArgb(90, 90, 90);
      this.label7.Location = new Point(21, 124);
      this.label7.Name = "label7";
      this.label7.Size = new Size(100, 15);
      this.label7.TabIndex = 238;
      this.label7.Text = "Doc Type";
      visualTip19.Text = "The type of data that will be used to fill this custom document.";
      this.visualTipProvider1.SetVisualTip(this.label7, visualTip19);
      // 
      // ctrlDocName
      // 
      this.ctrlDocName.BorderColor = Color.LightGray;
      this.ctrlDocName.BorderStyle = BorderStyle.FixedSingle;
      this.ctrlDocName.ConvertEnterToTab = true;
      this.ctrlDocName.ConvertEnterToTabForDialogs = false;
      this.ctrlDocName.DataBindings.Add(new Binding("Text", this.customDocumentBindingSource, "DocumentName", true));
      this.ctrlDocName.Location = new Point(124, 93);
      this.ctrlDocName.Name = "ctrlDocName";
      this.ctrlDocName.Size = new Size(141, 20);
      this.ctrlDocName.TabIndex = 237;
      this.visualTipProvider1.SetVisualTip(this.ctrlDocName, visualTip20);
      // 
      // label6
      // 
      this.label6.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label6.ForeColor = Color.FromArgb(90, 90, 90);
      this.label6.Location = new Point(21, 96);
      this.label6.Name = "label6";
      this.label6.Size = new Size(100, 15);
      this.label6.TabIndex = 236;
      this.label6.Text = "Doc Name";
      visualTip21.Text = "A brief name for this custom document type";
      this.visualTipProvider1.SetVisualTip(this.label6, visualTip21);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Font = new Font("Tahoma", 12.75F);
      this.label8.ForeColor = Color.FromArgb(178, 178, 178);
      this.label8.Location = new Point(20, 20);
      this.label8.Name = "label8";
      this.label8.Size = new Size(155, 21);
      this.label8.TabIndex = 204;
      this.label8.Text = "Custom Documents";
      this.visualTipProvider1.SetVisualTip(this.label8, visualTip22);
      // 
      // label4
      // 
      this.label4.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label4.ForeColor = Color.FromArgb(166, 166, 166);
      this.label4.Location = new Point(21, 46);
      this.label4.Name = "label4";
      this.label4.Size = new Size(665, 34);
      this.label4.TabIndex = 201;
      this.label4.Text = "Add a new custom document or select an existing one first.  Then edit the details of it here.  You can then print out the document for your orders.";
      this.visualTipProvider1.SetVisualTip(this.label4, visualTip23);
      // 
      // bttnExport
      // 
      this.bttnExport.AutoEllipsis = true;
      this.bttnExport.BackColor = Color.FromArgb(245, 245, 245);
      this.bttnExport.BackColor2 = Color.FromArgb(225, 225, 225);
      this.bttnExport.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.bttnExport.BorderColor = Color.FromArgb(200, 200, 200);
      this.bttnExport.FlatStyle = FlatStyle.Flat;
      this.bttnExport.Font = new Font("Arial", 9F);
      this.bttnExport.ForeColor = Color.FromArgb(90, 90, 90);
      this.bttnExport.Location = new Point(124, 193);
      this.bttnExport.Name = "bttnExport";
      this.bttnExport.OverriddenSize = new Size(63, 21);
      this.bttnExport.Size = new Size(63, 21);
      this.bttnExport.TabIndex = 249;
      this.bttnExport.Text = "Export";
      this.bttnExport.UseVisualStyleBackColor = true;
      visualTip24.Text = "Export the custom document template to a file.";
      this.visualTipProvider1.SetVisualTip(this.bttnExport, visualTip24);
      this.bttnExport.Click += new EventHandler(this.bttnExport_Click);
      // 
      // CtrlPrintSettingCustom
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.Transparent;
      this.Controls.Add(this.ctrlStyledSplitContainer1);
      this.Name = "CtrlPrintSettingCustom";
      this.Padding = new Padding(0, 1, 1, 1);
      this.Size = new Size(877, 659);
      this.visualTipProvider1.SetVisualTip(this, visualTip25);
      this.ctrlStyledSplitContainer1.Panel1.ResumeLayout(false);
      this.ctrlStyledSplitContainer1.Panel2.ResumeLayout(false);
      this.ctrlStyledSplitContainer1.ResumeLayout(false);
      this.ctrlStyledSplitContainer2.Panel1.ResumeLayout(false);
      this.ctrlStyledSplitContainer2.Panel2.ResumeLayout(false);
      this.ctrlStyledSplitContainer2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).EndInit();
      this.ctrlCustomPanel2.ResumeLayout(false);
      this.ctrlCustomPanel2.PerformLayout();
      this.ctrlNoCustomDocPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.customDocumentBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.enumCustomDocumentTypeBindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

  }
}
