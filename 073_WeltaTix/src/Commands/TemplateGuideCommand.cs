/*
 * Starts the template guide for the unit from ForceActiveStorageUnit, passing false, the
 * ExecTemplateGuide caller type and an empty string. The command is enabled when a page other than
 * the start page is active and the user has not locked the file.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using AuditStorageUnit;
using BaseAppStorageUnit;
using TemplateGuideFormUnit.Units;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class TemplateGuideCommand : BaseCommand
    {
        public TemplateGuideCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{8C6CA4E8-159B-4FCA-9890-3935861355EA}", TLogLevel.llFull, TLogType.ltInfo, "=> TemplateGuideCommand");
            LogFunctionCount.Add("{70BFB897-CB94-4ABC-B6AA-794AA094E80E}");
            // Execute reads ForceActiveStorageUnit while CanExecute reads ActiveStorageUnit; these
            // are two separate auditApp members.
            TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(App.auditApp.ForceActiveStorageUnit, false, TemplateGuideFormUnit.TCalledFromType.ExecTemplateGuide, "");
            Log.Msg("{B946E657-BDE5-4608-B072-2B193DBD796B}", TLogLevel.llFull, TLogType.ltInfo, "TemplateGuideCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            // UserHasLockedFile is read only after IsOtherThanStartPageActive has returned true.
            return IsOtherThanStartPageActive() &&
                   !activeStorageUnit.UserHasLockedFile;
        }
    }
}
