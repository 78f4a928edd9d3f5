/*
 * Exports the active storage unit through TSieExport after letting the main form run ProcessField.
 * The command is offered only while the base class reports an active storage unit.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class ExportSieCommand : BaseCommand
    {
        public ExportSieCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }
        public override void Execute(object parameter)
        {
            Log.Msg("{5264D57C-CAC7-42C1-B028-6262F7A6A5EB}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> ExportSieCommand");
            LogFunctionCount.Add("{550EDEFF-824D-48E3-8E8D-B3257FC483D8}");

            // ProcessField runs before the storage unit is read, so the export sees the state that
            // call leaves behind.
            App.auditApp.MainForm.ProcessField();
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
            // The unit is read again at run time. When it is null the export is skipped with no
            // message, and only the exit log line follows.
            if (auditStorageUnit != null)
                SieExportUnit.TSieExport.Export(auditStorageUnit);

            Log.Msg("{F9607399-BFC2-45DA-AEBE-2C3485920C39}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo,"ExportSieCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return ActiveStorageUnitExist();
        }
    }
}
