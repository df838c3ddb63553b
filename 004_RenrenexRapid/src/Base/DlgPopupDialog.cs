/*
 * Shows a modal message box with its own styling and returns which button closed it. Every public
 * ShowDialog overload fills in defaults and ends in the seven-argument overload. That overload may
 * answer without showing anything. Otherwise it creates a private DlgPopupDialog and picks the
 * button texts, visibility and icon for the dialog type. It then sets the text, resizes and lays
 * out the form, and shows it modally. The click handlers write the answer into the result field,
 * and the static method reads that field once ShowDialog returns.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using log4net;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base.Properties;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Base
{
    using Resources = Renrenex.Rapid.Base.Properties.Resources;
    /// <summary>
    /// None is the default value of the result field, so it is what comes back when the form closes
    /// without any handler having run.
    /// </summary>
    public enum PopupDialogResult
    {
        /// <summary>
        /// The result of a dialog closed without a choice.
        /// </summary>
        None = 0,
        /// <summary>
        /// Proceed and Bttn3 follow as 888126 and 888127.
        /// </summary>
        Cancel = 888125,
        /// <summary>
        /// Returned by the Proceed button, and also returned without showing the dialog when the
        /// preference short-circuit applies.
        /// </summary>
        Proceed,
        /// <summary>
        /// Set by the third button, which is visible only for the two three-button types.
        /// </summary>
        Bttn3
    }

    /// <summary>
    /// Picks the icon, which buttons are visible, their texts, and the button layout in
    /// RelocateControls.
    /// </summary>
    public enum PopupDialogType
    {
        /// <summary>
        /// Hits no case in the setup switch, so the designer's texts, icon and visible buttons stay
        /// as they are. RelocateControls then moves only the Proceed button.
        /// </summary>
        None,
        Info,
        Error,
        Question,
        /// <summary>
        /// The only type that makes the third button the form's CancelButton, so pressing Escape
        /// returns Bttn3.
        /// </summary>
        Question3Bttns,
        Warning,
        Warning3Bttns
    }

    /// <summary>
    /// Each value is mapped to one resource string by the ShowDialog overload that takes this enum.
    /// </summary>
    public enum UIString_DialogStrings
    {
        /// <summary>
        /// Shows the PopupDialogText_Info_RestartAfterRestore resource, not a string named after
        /// this value.
        /// </summary>
        Info_RestartNow,
        Question_ChangeUser,
        Warning_RestoreBackup,
        Warning_DeleteForumThread,
        Error_CannotAddProductsToCategory,
        Error_RestoreFailed,
        Error_MustHaveAtLeastOneAdmin,
        Error_CouldNotEstablishDatabaseConnection
    }

    public partial class DlgPopupDialog : FormWithFormClicked
    {
        /// <summary>
        /// Used as the icon's left margin, as both side margins in the width sum, and as the top
        /// allowance in the height sum.
        /// </summary>
        public const int LEFT_RIGHT_PADDING = 30;
        public const int TOP_BOTTOM_PADDING = 15;
        /// <summary>
        /// The gap between neighbouring buttons in the three-button layout. The two-button layout
        /// reaches the same 10 by offsetting each button 5 from the centre.
        /// </summary>
        public const int BUTTONS_DISTANCE = 10;

        /// <summary>
        /// Written to only by the MessageBox-style overload, which logs each message at Info level
        /// before showing it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stays None, or Cancel for a warning, unless a button handler runs before the form
        /// closes.
        /// </summary>
        private PopupDialogResult result;

        /// <summary>
        /// Shows an Info dialog with a single OK button. It is not forced, so it can be skipped by
        /// the preference check.
        /// </summary>
        public static PopupDialogResult ShowDialog(Form parentForm, string msg)
        {
            return ShowDialog(parentForm, PopupDialogType.Info, msg);
        }

        /// <summary>
        /// Maps MessageBox arguments onto a dialog type. Question gives Question whatever the
        /// buttons. Error, Hand, Warning and Exclamation give Error when the buttons are OK only,
        /// and Warning otherwise. Every other icon gives Info.
        /// </summary>
        public static PopupDialogResult ShowDialog(Form parentForm, string msg, string title, MessageBoxButtons bttn, MessageBoxIcon icon)
        {
            if (icon == MessageBoxIcon.Question) // Question
            {
                log.Info(msg);
                return ShowDialog(parentForm, PopupDialogType.Question, msg);
            }
            else if (icon == MessageBoxIcon.Exclamation || icon == MessageBoxIcon.Error || icon == MessageBoxIcon.Warning || icon == MessageBoxIcon.Hand) // Warning, Error or Stop
            {
                log.Info(msg);
                return ShowDialog(parentForm, bttn == MessageBoxButtons.OK ? PopupDialogType.Error : PopupDialogType.Warning, msg);
            }
            else // Information or Asterisk
            {
                log.Info(msg);
                return ShowDialog(parentForm, PopupDialogType.Info, msg);
            }
        }

        /// <summary>
        /// The default "&amp;Proceed"/"&amp;Cancel" texts matter only for the Question and Warning
        /// types, because Info and Error replace the Proceed text and hide Cancel.
        /// </summary>
        public static PopupDialogResult ShowDialog(Form parentForm, PopupDialogType type, string text)
        {
            return ShowDialog(parentForm, type, "&Proceed", "&Cancel", text, false);
        }

        public static PopupDialogResult ShowDialog(Form parentForm, PopupDialogType type, string text, bool forceShowDialog)
        {
            return ShowDialog(parentForm, type, "&Proceed", "&Cancel", text, forceShowDialog);
        }

        public static PopupDialogResult ShowDialog(Form parentForm, PopupDialogType type, string yesBttnText, string noBttnText, string text)
        {
            return ShowDialog(parentForm, type, yesBttnText, noBttnText, text, false);
        }

        public static PopupDialogResult ShowDialog(Form parentForm, PopupDialogType type, string yesBttnText, string noBttnText, string text, bool forceShowWarning)
        {
            return ShowDialog(parentForm, type, yesBttnText, noBttnText, "", text, forceShowWarning);
        }

        /// <summary>
        /// Central overload that every other one reaches. forceShowWarning bypasses the preference
        /// check for any type, not only warnings.
        /// </summary>
        public static PopupDialogResult ShowDialog(Form parentForm, PopupDialogType type, string yesBttnText, string noBttnText, string cancelBttnText, string text, bool forceShowWarning)
        {
            // With the preference at 3 and no forcing, Info, Question and Question3Bttns return
            // Proceed without showing a dialog. Warning, Warning3Bttns, Error and None are still
            // shown.
            if ((forceShowWarning == false) && (PersonalPreferences.Instance.ShowWarningDialog == 3))
            {
                switch (type)
                {
                    case PopupDialogType.Info:
                    case PopupDialogType.Question:
                    case PopupDialogType.Question3Bttns:
                        return PopupDialogResult.Proceed;

                    default:
                        break;
                }
            }

            // Resets the cursor so the caller's current cursor is not left showing over the modal
            // dialog.
            Cursor.Current = Cursors.Default;
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after result has been read.
            using (DlgPopupDialog dlgPopupDialog = new DlgPopupDialog())
            {
                switch (type)
                {
                    case PopupDialogType.Info:
                        dlgPopupDialog.bttnProceed.Text = Resources.PopupDialogBttn_Ok;
                        dlgPopupDialog.bttnCancel.Visible = false;
                        dlgPopupDialog.bttn3.Visible = false;
                        dlgPopupDialog.ctrlPic.BackgroundImage = Resources.NewIcon_Info;
                        break;

                    case PopupDialogType.Question:
                        dlgPopupDialog.bttnProceed.Text = yesBttnText;
                        dlgPopupDialog.bttnCancel.Text = noBttnText;
                        dlgPopupDialog.bttnCancel.Visible = true;
                        dlgPopupDialog.bttn3.Visible = false;
                        dlgPopupDialog.ctrlPic.BackgroundImage = Resources.NewIcon_Help_32;
                        break;

                    case PopupDialogType.Question3Bttns:
                        dlgPopupDialog.bttnProceed.Text = yesBttnText;
                        dlgPopupDialog.bttnCancel.Text = noBttnText;
                        dlgPopupDialog.bttnCancel.Visible = true;
                        dlgPopupDialog.bttn3.Text = cancelBttnText;
                        dlgPopupDialog.bttn3.Visible = true;
                        dlgPopupDialog.ctrlPic.BackgroundImage = Resources.NewIcon_Help_32;
                        // Escape clicks bttn3, so bttn3_Click stores Bttn3.
                        dlgPopupDialog.CancelButton = dlgPopupDialog.bttn3;
                        break;

                    case PopupDialogType.Warning:
                        // Closing a warning without a choice answers Cancel, since its callers
                        // go on with the action for any other answer.
                        dlgPopupDialog.result = PopupDialogResult.Cancel;
                        dlgPopupDialog.bttnProceed.Text = yesBttnText;
                        dlgPopupDialog.bttnCancel.Text = noBttnText;
                        dlgPopupDialog.bttnCancel.Visible = true;
                        dlgPopupDialog.bttn3.Visible = false;
                        dlgPopupDialog.ctrlPic.BackgroundImage = Resources.NewIcon_Warning;
                        break;

                    // Unlike Warning, this leaves result at None, so closing from the title bar
                    // returns None.
                    case PopupDialogType.Warning3Bttns:
                        dlgPopupDialog.bttnProceed.Text = yesBttnText;
                        dlgPopupDialog.bttnCancel.Text = noBttnText;
                        dlgPopupDialog.bttnCancel.Visible = true;
                        dlgPopupDialog.bttn3.Text = cancelBttnText;
                        dlgPopupDialog.bttn3.Visible = true;
                        dlgPopupDialog.ctrlPic.BackgroundImage = Resources.NewIcon_Warning;
                        break;

                    case PopupDialogType.Error:
                        dlgPopupDialog.bttnProceed.Text = Resources.PopupDialogBttn_Ok;
                        dlgPopupDialog.bttnCancel.Visible = false;
                        dlgPopupDialog.bttn3.Visible = false;
                        dlgPopupDialog.ctrlPic.BackgroundImage = Resources.NewIcon_Error1;
                        break;

                    default:
                        break;
                }

                // The label auto-sizes between 250 and 450 pixels wide, and RelocateControls
                // measures it, so the text is set before layout.
                dlgPopupDialog.lblDialogText.Text = text;

                // The layout pass comes after this call, so it measures the label as it stands
                // once the call has run.
                UILanguage.RegisterAndUpdateAll (dlgPopupDialog);
                dlgPopupDialog.RelocateControls(type);

                // With no parent, WinForms uses the currently active window as the owner.
                if (parentForm == null)
                {
                    dlgPopupDialog.ShowDialog();
                }
                else
                {
                    dlgPopupDialog.ShowDialog(parentForm);
                }
                // Returns the handler-set field rather than ShowDialog's return value. For
                // example, bttnCancel and bttn3 both carry DialogResult.Cancel, yet they are told
                // apart as Cancel and Bttn3 here.
                return dlgPopupDialog.result;
            }
        }

        /// <summary>
        /// Looks up a resource text and shows it unforced. The type comes from the caller and is
        /// not tied to the enum value's prefix.
        /// </summary>
        public static PopupDialogResult ShowDialog(Form parentForm, PopupDialogType type, UIString_DialogStrings dialogText)
        {
            switch (dialogText)
            {
                case UIString_DialogStrings.Info_RestartNow:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Info_RestartAfterRestore, false);

                case UIString_DialogStrings.Question_ChangeUser:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Question_ChangeUser, false);

                case UIString_DialogStrings.Warning_RestoreBackup:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Warning_RestoreBackup, false);

                case UIString_DialogStrings.Warning_DeleteForumThread:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Warning_DeleteForumThread, false);

                case UIString_DialogStrings.Error_CannotAddProductsToCategory:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Error_CannotAddProductsToCategory, false);

                case UIString_DialogStrings.Error_RestoreFailed:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Error_RestoreFailed, false);

                case UIString_DialogStrings.Error_MustHaveAtLeastOneAdmin:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Error_MustHaveAtLeastOneAdmin, false);

                case UIString_DialogStrings.Error_CouldNotEstablishDatabaseConnection:
                    return ShowDialog(parentForm, type, Resources.PopupDialogText_Error_CouldNotEstablishDatabaseConnection, false);

                // Reached only by a value outside the declared members. It answers Cancel and
                // shows nothing.
                default:
                    return PopupDialogResult.Cancel;
            }
        }

        /// <summary>
        /// Sizes the form to fit the icon and label, then places the icon, the label and the
        /// visible buttons. It must run after the text is set.
        /// </summary>
        private void RelocateControls(PopupDialogType type)
        {
            const int PICBOX_LABEL_GAP = 5;

            int totalWidth = LEFT_RIGHT_PADDING * 2;
            totalWidth = totalWidth + ctrlPic.Width;
            totalWidth = totalWidth + PICBOX_LABEL_GAP;
            totalWidth = totalWidth + lblDialogText.Width;

            int totalHeight = LEFT_RIGHT_PADDING;
            totalHeight += ctrlPic.Height > lblDialogText.Height ? ctrlPic.Height : lblDialogText.Height;

            // Clears both bounds first so the new Size is not clamped by the old limits. Setting
            // both to the new Size afterwards locks the form at that size.
            this.MinimumSize = Size.Empty;
            this.MaximumSize = Size.Empty;
            // Example with the 32-pixel icon and a 356×16 label: totalWidth = 60 + 32 + 5 + 356 =
            // 453, and totalHeight = 30 + 32 = 62, so the form becomes 473×117.
            this.Size = new System.Drawing.Size(totalWidth + 20,
                                                 20 + totalHeight + 35);
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;


            const int aLittle = 5;

            Point newLoc = new Point(LEFT_RIGHT_PADDING, 0);
            // Centres the icon in the upper panel and then shifts it 5 pixels down. The label gets
            // the same treatment below, so the two stay aligned.
            newLoc.Y = ctrlPic.Parent.Height / 2 - ctrlPic.Height / 2 + aLittle;       // vertical-align to center

            ctrlPic.Location = newLoc;

            Point newLoc2 = new Point(LEFT_RIGHT_PADDING, TOP_BOTTOM_PADDING);
            newLoc2.X += ctrlPic.Width + PICBOX_LABEL_GAP;         // to the right of icon pic
            newLoc2.Y = lblDialogText.Parent.Height / 2 - lblDialogText.Height / 2 + aLittle;   // vertical-align to center

            lblDialogText.Location = newLoc2;

            switch (type)
            {
                case PopupDialogType.Question:
                case PopupDialogType.Warning:
                    {
                        // 1st button
                        Point newLoc3 = new Point(totalWidth / 2, bttnProceed.Location.Y);
                        // Two buttons sit either side of totalWidth / 2. With totalWidth 453 the
                        // centre is 226, so Proceed goes to 226 − 5 − 100 = 121 and Cancel to 231.
                        newLoc3.X -= 5;
                        newLoc3.X -= bttnProceed.Width;

                        bttnProceed.Location = newLoc3;

                        // 2nd button
                        Point newLoc4 = new Point(totalWidth / 2, bttnCancel.Location.Y);
                        newLoc4.X += 5;

                        bttnCancel.Location = newLoc4;
                    }
                    break;
                case PopupDialogType.Question3Bttns:
                case PopupDialogType.Warning3Bttns:
                    {
                        // 1st button
                        Point newLoc3 = new Point(totalWidth / 2, bttnCancel.Location.Y);
                        // bttnCancel is centred and the other two hang off it. With a centre of
                        // 226: Cancel at 176, Proceed at 176 − 10 − 100 = 66, and bttn3 at 176 +
                        // 100 + 10 = 286.
                        newLoc3.X -= bttnCancel.Width / 2;

                        bttnCancel.Location = newLoc3;

                        // 2nd button
                        Point newLoc4 = new Point(newLoc3.X, bttnProceed.Location.Y);
                        newLoc4.X -= BUTTONS_DISTANCE;
                        newLoc4.X -= bttnProceed.Width;

                        bttnProceed.Location = newLoc4;

                        // 3rd button
                        Point newLoc5 = new Point(newLoc3.X, bttnProceed.Location.Y);
                        newLoc5.X += bttnCancel.Width;
                        newLoc5.X += BUTTONS_DISTANCE;

                        bttn3.Location = newLoc5;
                    }
                    break;
                default:
                    {
                        // A single button is centred. With a centre of 226 and a width of 100,
                        // Proceed goes to 176.
                        Point newLoc3 = new Point(totalWidth / 2, bttnProceed.Location.Y);
                        newLoc3.X -= bttnProceed.Width / 2;

                        bttnProceed.Location = newLoc3;
                    }
                    break;
            }
        }

        /// <summary>
        /// Private, so instances come only from the static ShowDialog, which configures each one
        /// before showing it.
        /// </summary>
        private DlgPopupDialog()
        {
            this.SuspendLayout();
            InitializeComponent();

            Point newLoc = this.ctrlPic.Location;
            Point newLoc2 = new Point(newLoc.X, this.ctrlPic.Location.Y);

            // Moves the icon from its designer X of 69 to the 30-pixel margin. RelocateControls
            // sets the final position again later.
            newLoc2.X = LEFT_RIGHT_PADDING;
            this.ctrlPic.Location = newLoc2;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each handler stores its answer before Close. A handler that did not set result would
        /// leave the pre-set default in place.
        /// </summary>
        private void bttnProceed_Click(object sender, EventArgs e)
        {
            this.result = PopupDialogResult.Proceed;
            this.Close();
        }

        /// <summary>
        /// Setting result here is what distinguishes this button. Its designer DialogResult of
        /// Cancel matches bttn3's, so the form's own DialogResult cannot tell them apart.
        /// </summary>
        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.result = PopupDialogResult.Cancel;
            this.Close();
        }

        private void bttn3_Click(object sender, EventArgs e)
        {
            this.result = PopupDialogResult.Bttn3;
            this.Close();
        }
    }
}
