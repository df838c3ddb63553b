using System;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Base of the screens: the save status and messages they share, and the status bar messages
    /// shown while a record is loaded or saved.
    /// </summary>
    public class BaseUserControl : UserControl
    {
        #region Save types

        /// <summary>
        /// Outcome of a save. The screens name the same three outcomes in different words, so
        /// several names share one value: nothing to save, saved, or not saved.
        /// </summary>
        public enum SaveStatus
        {
            NoDataToSave,
            SavedSuccessfully,
            Failed,
            /// <summary>The save failed and has already been queued again.</summary>
            FailedWithRetry,
            /// <summary>The record was reloaded after a conflict instead of being saved.</summary>
            OKButCantSave,

            NoChange = NoDataToSave,
            None = NoDataToSave,
            NoActionRequired = NoDataToSave,
            RecordNoSave = NoDataToSave,

            Success = SavedSuccessfully,
            Succeeded = SavedSuccessfully,
            Successful = SavedSuccessfully,
            Saved = SavedSuccessfully,
            SaveSuccess = SavedSuccessfully,
            SS_Success = SavedSuccessfully,
            OK = SavedSuccessfully,
            ChangedAndSaved = SavedSuccessfully,
            PassedWithAllTasks = SavedSuccessfully,

            Error = Failed,
            SaveFailed = Failed,
            NotSaved = Failed
        }

        /// <summary>
        /// The status bar texts of one save: while saving, when nothing changed, on success and on
        /// failure.
        /// </summary>
        public class SaveMessages
        {
            private string _StartMessage;
            private string _NoChangeMessage;
            private string _SuccessMessage;
            private string _FailedMessage;

            public SaveMessages(string startMessage, string noChangeMessage, string successMessage, string failedMessage)
            {
                _StartMessage = startMessage;
                _NoChangeMessage = noChangeMessage;
                _SuccessMessage = successMessage;
                _FailedMessage = failedMessage;
            }

            public string StartMessage
            {
                get { return _StartMessage; }
            }

            public string NoChangeMessage
            {
                get { return _NoChangeMessage; }
            }

            public string SuccessMessage
            {
                get { return _SuccessMessage; }
            }

            public string FailedMessage
            {
                get { return _FailedMessage; }
            }
        }

        /// <summary>
        /// Work done on the record just before it is saved; false cancels the save.
        /// </summary>
        public delegate bool PreSaveOperation(object param);

        public delegate SaveStatus SaveRecordDelegate(PreSaveOperation op, object opParameter);

        public delegate void BoolDelegate(bool value);

        public delegate void EmptyDelegate();

        #endregion

        #region Design mode

        /// <summary>
        /// Controls are in design mode until the program says otherwise at start, so that the
        /// designer never reaches the database.
        /// </summary>
        private static bool _DesignMode = true;

        public static new bool DesignMode
        {
            get { return _DesignMode; }
        }

        public static void SetDesignMode(bool designMode)
        {
            _DesignMode = designMode;
        }

        #endregion

        #region Status bar messages

        public void ShowInitialMessage(SaveMessages saveMessages)
        {
            if (saveMessages != null)
            {
                StartStatus(saveMessages.StartMessage);
            }
        }

        /// <summary>
        /// A message that is null shows nothing, so a save without a no-change text keeps the
        /// status bar as it is.
        /// </summary>
        public void ShowSaveResultMessage(SaveMessages saveMessages, SaveStatus status)
        {
            if (saveMessages == null)
            {
                return;
            }
            switch (status)
            {
                case SaveStatus.NoDataToSave:
                    EndStatus(true, saveMessages.NoChangeMessage);
                    break;
                case SaveStatus.SavedSuccessfully:
                    EndStatus(true, saveMessages.SuccessMessage);
                    break;
                default:
                    EndStatus(false, saveMessages.FailedMessage);
                    break;
            }
        }

        public void ShowOperationFinishFail(string message)
        {
            EndStatus(false, message);
        }

        public void ShowLoadRecordStart(string message)
        {
            StartStatus(message);
        }

        public void ShowLoadRecordFinish(string successMessage, string failedMessage, bool success)
        {
            EndStatus(success, success ? successMessage : failedMessage);
        }

        public void ShowLoadVersionStart(string message)
        {
            StartStatus(message);
        }

        public void ShowLoadVersionFinish(string successMessage, string failedMessage, bool success)
        {
            EndStatus(success, success ? successMessage : failedMessage);
        }

        private void StartStatus(string message)
        {
            IFormWithStatusBar form = this.ParentForm as IFormWithStatusBar;
            if (form != null && message != null)
            {
                form.StartProgressBar(message);
            }
        }

        private void EndStatus(bool success, string message)
        {
            IFormWithStatusBar form = this.ParentForm as IFormWithStatusBar;
            if (form != null && message != null)
            {
                form.EndProgressBar(success ? EnumStatusBarStatusType.StatusType.Success : EnumStatusBarStatusType.StatusType.Error, message);
            }
        }

        #endregion
    }
}
