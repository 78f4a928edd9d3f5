/*
 * Shows context help for the active page. The type of the active model selects which view type is
 * asked for a help id, and that id goes to THelpSystem.ShowHelp. Without an active model or view,
 * the "Welcome" topic is shown instead. The constructor makes the command visible.
 */
using System.Windows;
using AccountsBalancesDocumentViewUnit;
using AccountsBalancesUnit;
using AuditMvModelUnit;
using AuditMvViewUnit;
using HelpSystemUnit;
using MvAuditStepUnit;
using MvAuditStepViewUnit;
using ReRowManagerDocumentUnit;
using ReRowManagerViewUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class PageHelpCommand : BaseCommand
    {
        public PageHelpCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            Visibility          = Visibility.Visible;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{64C02C2D-A034-47A6-8FA6-1C4C9C7716C5}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PageHelpCommand");
            LogFunctionCount.Add("{5043BB5B-AB0F-4AD9-99F7-F5EFF25849C2}");

            // A model and a view are both needed, because the model's type picks the branch while
            // the help id comes from the view.
            if (ActiveModel() != null && ActiveView() != null)
            {
                string helpId;
                // Each model type pairs with one view type; for example, a TAccountsBalancesModel
                // pairs with a TAccountsBalancesFrame. A model of any other type matches no
                // branch, and no help is shown.
                if (ActiveModel() is TAuditMvModel)
                {
                    helpId = (ActiveView() as TAuditMvView).GetHelpId();
                    THelpSystem.ShowHelp(helpId);
                }
                else if (ActiveModel() is TAccountsBalancesModel)
                {
                    helpId = (ActiveView() as TAccountsBalancesFrame).GetHelpId();
                    THelpSystem.ShowHelp(helpId);
                }
                else if (ActiveModel() is TReRowManagerModel)
                {
                    helpId = (ActiveView() as TReRowManagerFrame).GetHelpId();
                    THelpSystem.ShowHelp(helpId);
                }
                else if (ActiveModel() is TMvAuditStepModel)
                {
                    helpId = (ActiveView() as TAuditStepFrame).GetHelpId();
                    THelpSystem.ShowHelp(helpId);
                }
            }
            else
            {
                THelpSystem.ShowHelp("Welcome");
            }

            Log.Msg("{7DB1EA49-93E7-49C7-826D-A1E9434C3C97}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PageHelpCommand =>");
        }
    }
}
