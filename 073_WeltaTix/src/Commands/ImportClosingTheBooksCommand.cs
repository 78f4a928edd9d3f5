/*
 * Runs ReSrBImp.ImportBokslut and, when it reports success, makes sure the active storage unit has
 * WpModelManager models. It then leaves the start page for the default navigation page. If no
 * models exist after a successful import, the template guide starts, and its caller type depends
 * on whether an audit step template was found before the import. CanExecute requires an active
 * storage unit that is unshared, not locked by the user, and not blocked by
 * LockAccountManipulation.
 */
using WeltaTix.Classes;
using ReSrBImp.Units;
using TemplateGuideFormUnit.Units;
using TemplateGuideFormUnit;

namespace WeltaTix.Commands
{
    internal class ImportClosingTheBooksCommand : BaseCommand
    {
        public ImportClosingTheBooksCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{7525D25E-F3D9-4C61-A8E9-3CA51ED324C6}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> ImportClosingTheBooksCommand");
            LogFunctionCount.Add("{C222CE6A-8E5F-40F0-8F1A-3C84A6827F58}");

            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = App.auditApp.ForceActiveStorageUnit;
            // The template lookup runs before the import, so noTemplate describes the unit as it
            // was beforehand.
            bool noTemplate = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplate(auditStorageUnit) == null;
            if (ReSrBImp.Units.ReSrBImp.ImportBokslut())
            {
                if (auditStorageUnit.WpModelManager.ModelsCount < 1)
                {
                    // For example, with no template found and ModelsCount 0 the guide gets
                    // StartPageWpTemplFromBas; with a template found it gets
                    // NavigationWpTemplFromBas.
                    if (noTemplate)
                        TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(auditStorageUnit, false,
                          TCalledFromType.StartPageWpTemplFromBas, "");
                    else
                        TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(auditStorageUnit, false,
                          TCalledFromType.NavigationWpTemplFromBas, "");
                }

                // These two steps run only after a successful import; a failed import leaves the
                // start page and the navigation untouched.
                App.auditApp.MainForm.ShowStartPage = false;
                NavigationViewInterface.TNavigationViewServices.NavigationView.SetDefaultPage();
            }

            Log.Msg("{FBDFE53A-FD31-4E39-9054-402914C0C394}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "ImportClosingTheBooksCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return App.auditApp.ActiveStorageUnit != null
                   && CurrentStorageUnitIsNotShared()
                   && !App.auditApp.ActiveStorageUnit.UserHasLockedFile
                   && !App.auditApp.ActiveStorageUnit.UserControlHandler
                       .LockAccountManipulation();
        }
    }
}
