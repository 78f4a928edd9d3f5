/*
 * Opens a file chosen from the recently used list. The command parameter carries an MruFile, and
 * its path is loaded with ReadAll if the file still exists; otherwise a warning naming the file is
 * shown. A null parameter leads to nothing but the two log messages.
 */
using System.IO;
using WeltaTix.Classes;
using AuditAppUnit;
using Cyvevia.Storage.Mru;
using CYVEVIAMessagesUnit;

namespace WeltaTix.Commands
{
    internal class OpenMruItemCommand : BaseCommand
    {
        public OpenMruItemCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{0CBEBA18-26B9-4B6B-AC3C-3FA2FA7A083F}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> OpenMruItemCommand");
            LogFunctionCount.Add("{59BB10A2-83A8-4382-AF3B-AA280F12FDDB}");

            if (parameter != null)
            {
                var mruFile = parameter as MruFile;
                // The existence check keeps ReadAll from being called for a file that was moved or
                // deleted after it was listed.
                if (System.IO.File.Exists(mruFile.FilePath))
                {
                    App.auditApp.ReadAll(mruFile.FilePath);
                }
                else
                {
                    var invalidRevFile =
                        "Revisionsfilen \"%0:S\" som du försöker öppna finns inte längre på denna plats.";
                    // The %0:S placeholder is filled with mruFile.FileName, not FilePath, before
                    // the text goes to TMEPMessages.ErrMsg as a warning.
                    invalidRevFile = invalidRevFile.Replace("%0:S", mruFile.FileName);
                    TMEPMessages.ErrMsg(TErrMsgKind.Warning, 9960, invalidRevFile, "", "");
                }
            }

            Log.Msg("{BD1E8C73-A60D-4779-BD6E-188CA64BA2A3}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OpenMruItemCommand =>");
        }
    }
}
