/*
 * Gives commands a common ICommand base. CanExecute defaults to true, and re-evaluation is driven
 * by WPF's CommandManager. Enqueue hands the command to the application's queue instead of running
 * it directly. Static helpers read the main form's view manager and the active storage unit,
 * tolerating their absence. Visibility and CommandDesecription hold state that subclasses set in
 * their constructors.
 */
using System;
using System.Text;
using System.Windows.Input;
using System.Windows;
using AuditStorageUnit;
using CYVEVIAMessagesUnit;
using System.Diagnostics;
using DataModelTypes;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Abstract base command providing shared command behaviour and helper methods for current audit state access.
    /// </summary>
    public abstract class BaseCommand : BaseNotifyChange, ICommand
    {
        private string _commandDesecription;

        public abstract void Execute(object parameter);

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Forwarding to CommandManager.RequerySuggested means CanExecute is re-queried whenever
        /// WPF suggests it, without this class raising the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Enqueue()
        {
            // The command runs later, when the application processes its queue, with null as the
            // second argument.
            App.auditApp.EnqueueCommand(this, null);
        }

        public static IMEPModel ActiveModel()
        {
            IMEPModel activeModel = null;
            // The main form and its view manager may both be absent; in that case null is returned
            // rather than throwing.
            if (App.auditApp.MainForm != null && App.auditApp.MainForm.ViewManager != null)
            {
                activeModel = App.auditApp.MainForm.ViewManager.GetModel();
            }

            return activeModel;
        }

        public static IMEPView ActiveView()
        {
            IMEPView activeView = null;
            if (App.auditApp.MainForm != null && App.auditApp.MainForm.ViewManager != null)
            {
                activeView = App.auditApp.MainForm.ViewManager.GetView();
            }

            return activeView;
        }

        public static bool IsOtherThanStartPageActive()
        {
            return ActiveView() != null && !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }

        public static bool IsDelphiView()
        {
            if (App.auditApp.MainForm != null && App.auditApp.MainForm.ViewManager != null)
            {
                return App.auditApp.MainForm.ViewManager.GetIsDelphiView();
            }

            return false;
        }

        public static void StartPdfReader(string filePath)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(filePath);
                Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception )
            {
                // Process.Start raises Win32Exception when the file cannot be opened, and that is
                // reported as warning 1107. Any other failure becomes warning 9970. Neither is
                // rethrown.
                TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 1107, string.Format("File \"{0}\" could not be found", filePath), "", "");
            }
            catch (Exception )
            {
                TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 9970, "Unknown error in reading pdf", "", "");
            }
        }

        public static bool CurrentStorageUnitIsNotShared()
        {
            TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;

            // With no active storage unit this reports true, meaning not shared.
            return auditStorageUnit == null || !auditStorageUnit.AccessManager.FileShared();
        }



        /// <summary>
        /// Notifies if a active StorageUnit exists or not.
        /// </summary>
        /// <returns>Boolean Value.</returns>
        public bool ActiveStorageUnitExist()
        {
            return !(App.auditApp.ActiveStorageUnit == null);
        }

        public virtual string CommandDesecription
        {
            get { return _commandDesecription; }
            set
            {
                // Assigning the same value does nothing, and unlike Visibility no change
                // notification is raised.
                if (_commandDesecription != value)
                {
                    _commandDesecription = value;
                }
            }
        }

        private Visibility _visibility;

        public virtual void SetVisibility(Visibility value)
        {
            _visibility = value;
        }

        public virtual Visibility GetVisibility()
        {
            return _visibility;
        }

        public virtual Visibility Visibility
        {
            get
            {
                // Reads go through the virtual GetVisibility so subclasses can compute visibility,
                // but the setter's change check compares against the stored field.
                return GetVisibility();
            }
            set
            {
                if (_visibility != value)
                {
                    // SetVisibility runs before NotifyChanged so that bound controls read the new
                    // value when they react.
                    SetVisibility(value);
                    NotifyChanged("Visibility");
                }
            }
        }

        public void PrevNextPageExists(ref bool prevExist, ref bool nextExist)
        {
            prevExist = false;
            nextExist = false;

            // Both flags stay false when there is no active model. Otherwise SelectTab is called
            // once with false and once with true, each with false as the second argument.
            if (BaseCommand.ActiveModel() != null)
            {
                prevExist = AuditAppUnit.Units.AuditAppUnit.NewMainForm.SelectTab(false, false);
                nextExist = AuditAppUnit.Units.AuditAppUnit.NewMainForm.SelectTab(true, false);
            }
        }
        /// <summary>
        /// Opens a URL with the current version number
        /// </summary>
        /// <param name="url">URL</param>
        public static void ShowVersionUrl(string url)
        {
            string version = App.auditApp.Version.Internal.ToString();
            var sb = new StringBuilder(version);
            // Drops the fifth character of the internal version text, so "1234x56" becomes
            // "123456". A version shorter than five characters makes Remove throw before the try
            // block.
            sb.Remove(4, 1);
            version = sb.ToString();

            // The url needs a {0} placeholder for the trimmed version. It is run through
            // StartUrlCommand, and the outcome is only logged because the catch swallows every
            // exception.
            var r = string.Format(url, version);

            try
            {
                var command = new StartUrlCommand("");
                command.Execute(r);
                Log.Msg(r, TLogLevel.llCritical, TLogType.ltInfo, "ShowVersionUrl OK: " + url);
            }
            catch
            {
                Log.Msg(r, TLogLevel.llCritical, TLogType.ltInfo, "ShowVersionUrl CATCH: " + url);
            }
        }
    }
}
