/*
 * Shows the program's questions and error, info and warning notices as WPF message boxes, behind
 * the IMEPMessages interface. The constructor copies localized button labels from the resources
 * into the static MessageBoxManager. AskMsg and ErrMsg follow the same path: build a caption from
 * a resource text and the error code, log the message, append the trimmed action text after a
 * blank line, find an owner window, then show the box between MessageBoxManager.Register and
 * Unregister. ErrMsg also raises the ErrorMessageActive bit in App.auditApp.AppStatusSet while its
 * box is open and clears it in a finally block.
 */
using AuditAppUnit;
using CYVEVIAMessagesUnit;
using System;
using System.Windows;
using LogNetUnit;
using WeltaTix.Properties;

namespace WeltaTix.Classes
{
    public class NetMessages : IMEPMessages
    {
        public NetMessages()
        {
            // The labels go into static properties, so every NetMessages instance shares them, and
            // the last constructor to run sets the values used by later boxes.
            MessageBoxManager.OK = Resources.MessageBoxManager_OK;
            MessageBoxManager.Cancel = Resources.MessageBoxManager_Cancel;
            MessageBoxManager.Retry = Resources.MessageBoxManager_Retry;
            MessageBoxManager.Ignore = Resources.MessageBoxManager_Ignore;
            MessageBoxManager.Abort = Resources.MessageBoxManager_Abort;
            MessageBoxManager.Yes = Resources.MessageBoxManager_Yes;
            MessageBoxManager.No = Resources.MessageBoxManager_No;
        }

        /// <summary>
        /// Only Error, Info and Warning get an icon; any other kind falls to MessageBoxImage.None,
        /// so its box shows no icon.
        /// </summary>
        private MessageBoxImage ErrMsgKindToIcon(TErrMsgKind kind)
        {
            switch (kind)
            {
                case TErrMsgKind.Error: return MessageBoxImage.Error;
                case TErrMsgKind.Info: return MessageBoxImage.Information;
                case TErrMsgKind.Warning: return MessageBoxImage.Warning;
                default:
                    return MessageBoxImage.None;
            }
        }

        /// <summary>
        /// Any other kind gets an empty caption text, so ErrMsg's caption becomes a space and the
        /// code, e.g. " 42".
        /// </summary>
        private string ErrMsgKindToCaption(TErrMsgKind kind)
        {
            switch (kind)
            {
                case TErrMsgKind.Error: return Resources.NetMessages_ErrorCaption;
                case TErrMsgKind.Info: return Resources.NetMessages_InformationCaption;
                case TErrMsgKind.Warning: return Resources.NetMessages_WarningCaption;
                default:
                    return "";
            }
        }

        // Get buttons for MessageBox
        private MessageBoxButton GetMessageBoxButtons(TAskMsgBtn askButtons)
        {
            // Unlike the icon and caption mappings, an unmapped value throws here instead of
            // falling back. AskMsg calls this inside its try block, so Unregister still runs
            // before the exception leaves AskMsg.
            switch (askButtons)
            {
                case TAskMsgBtn.Ok: return MessageBoxButton.OK;
                case TAskMsgBtn.OkCancel: return MessageBoxButton.OKCancel;
                case TAskMsgBtn.YesNo: return MessageBoxButton.YesNo;
                case TAskMsgBtn.YesNoCancel: return MessageBoxButton.YesNoCancel;
                default:
                    throw new Exception("Value of TAskMsgBtn not handled!");
            }
        }

        // Translate answer to TAskMsgResult
        private TAskMsgResult ToTAskMsgResult(MessageBoxResult result)
        {
            // A None result is reported to callers as Cancel, the same as pressing Cancel.
            switch (result)
            {
                case MessageBoxResult.Cancel: return TAskMsgResult.Cancel;
                case MessageBoxResult.No: return TAskMsgResult.No;
                case MessageBoxResult.None: return TAskMsgResult.Cancel;
                case MessageBoxResult.OK: return TAskMsgResult.OK;
                case MessageBoxResult.Yes: return TAskMsgResult.Yes;
                default:
                    throw new Exception("Value of MessageBoxResult not handled!");
            }

        }

        /// <summary>
        /// An unmapped default button falls back to OK.
        /// </summary>
        private MessageBoxResult GetDefaultResult(TAskMsgDefaultBtn defaultBtn)
        {
            switch (defaultBtn)
            {
                case TAskMsgDefaultBtn.Cancel: return MessageBoxResult.Cancel;
                case TAskMsgDefaultBtn.No: return MessageBoxResult.No;
                case TAskMsgDefaultBtn.Ok: return MessageBoxResult.OK;
                case TAskMsgDefaultBtn.Yes: return MessageBoxResult.Yes;
                default:
                    return MessageBoxResult.OK;
            }
        }

        // Get application's main window
        private Window OwnerWindow()
        {
            // Application.Current is null when no WPF Application object exists. MainWindow can
            // itself be null, so callers check the returned owner before using it.
            if (Application.Current != null)
                return Application.Current.MainWindow;
            else
                return null;
        }

        // Show a message (MessageBox) that asks the user for confirmation to continue
        // Translate buttons and result
        // (only for Windows Application)
        public TAskMsgResult AskMsg(
            Int32 errorCode
            , string msg
            , string action
            , TAskMsgBtn buttons
            , string helpTopic
            , TAskMsgDefaultBtn defaultBtn
            , bool showDontAskAgain
            , ref bool DontAskAgain)
        {
            // retval is set only inside the try block; if Show or the result translation throws,
            // the method exits through the exception and never reaches the return.
            TAskMsgResult retval;

            // Format caption
            string caption = $"{Resources.NetMessages_QuestionCaption} {errorCode}";

            // Log message
            Log.Msg("{265E7F0D-2113-49DF-8A90-474E08ADD591}", TLogLevel.llFull, TLogType.ltInfo,
                string.Format("AskMsg {0} : msg='{1}' : action='{2}'", caption, msg, action));

            // Add action
            if (!action.Trim().Equals(string.Empty))
                msg += "\n\n" + action.Trim();

            // By this point msg already carries the action text, e.g. msg "Save?" and action "
            // Close first " give "Save?\n\nClose first".
            MessageBoxResult defaultResult = GetDefaultResult(defaultBtn);

            // With an owner the box is shown against the main window; without one the overload
            // without an owner is used.
            Window owner = OwnerWindow();

            // Register is paired with Unregister in the finally block, so it is undone even when
            // Show or ToTAskMsgResult throws.
            MessageBoxManager.Register();
            try
            {
                // Questions always use the Question icon, whatever the caller's buttons or default
                // are.
                if (owner != null)
                    retval = ToTAskMsgResult(MessageBox.Show(owner, msg, caption, GetMessageBoxButtons(buttons), MessageBoxImage.Question, defaultResult));
                else
                    retval = ToTAskMsgResult(MessageBox.Show(msg, caption, GetMessageBoxButtons(buttons), MessageBoxImage.Question, defaultResult));
            }
            finally
            {
                MessageBoxManager.Unregister();
            }
            // The caller gets Yes, No, OK or Cancel, with a closed-without-choice None already
            // turned into Cancel.
            return retval;
        }

        // Show a message (MessageBox) that an error has occured
        // Translate buttons and result
        // (only for Windows Application)
        public void ErrMsg(
            TErrMsgKind kind
            , Int32 errorCode
            , string msg
            , string action
            , string helpTopic
            , bool showDontTellAgain
            , ref bool dontTellAgain)
        {
            // The bit is OR-ed in so other status bits are kept. The outer finally clears it even
            // if logging, formatting or the dialog throws.
            App.auditApp.AppStatusSet |= AuditAppUnit.TAppStatusSet.ErrorMessageActive;
            try
            {

                // Format caption
                string caption = $"{ErrMsgKindToCaption(kind)} {errorCode}";

                // Log message
                Log.Msg("{9FE4A571-4F07-4986-A959-B928847C5F5B}", TLogLevel.llFull, TLogType.ltInfo,
                    string.Format("ErrMsg {0} : msg='{1}' : action='{2}'", caption, msg, action));

                // The icon comes from the kind, while the caption text was chosen above by the
                // same kind.
                MessageBoxImage icon = ErrMsgKindToIcon(kind);

                // Add action
                if (!action.Trim().Equals(string.Empty))
                    msg += "\n\n" + action.Trim();

                // The same owner rule as AskMsg applies: an owner window is used only when one is
                // found.
                Window owner = OwnerWindow();

                // Register and Unregister bracket the box here as in AskMsg, nested inside the
                // status-flag try block.
                MessageBoxManager.Register();
                try
                {
                    // Notices always have a single OK button, and the result of Show is discarded.
                    if (owner != null)
                        MessageBox.Show(owner, msg, caption, MessageBoxButton.OK, icon);
                    else
                        MessageBox.Show(msg, caption, MessageBoxButton.OK, icon);
                }
                finally 
                {
                    MessageBoxManager.Unregister();
                }
            }
            finally
            {
                // AND with the complement clears only ErrorMessageActive and leaves every other
                // status bit as it was.
                App.auditApp.AppStatusSet &= ~TAppStatusSet.ErrorMessageActive;
            }
           
        }


    }
}
