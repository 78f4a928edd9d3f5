using MvNavigationTreeUnit;
using MvPlanningUnit;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Opens the evaluation of materiality and risk (the first of the three tabs): the navigation
    /// item whose form is TMvEvalOfMaterialityAndRiskPlanningModel is executed, as the work paper
    /// and audit step tabs execute theirs.
    /// </summary>
    internal class EvalOfMaterialityAndRiskViewCommand : BaseCommand
    {
        public EvalOfMaterialityAndRiskViewCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{5E0C1B53-3F4B-4C5E-9C0B-2E8D6A1F7A10}", TLogLevel.llNormal, TLogType.ltInfo, "=> EvalOfMaterialityAndRiskViewCommand");
            var storageUnit = App.auditApp.ActiveStorageUnit;
            if (storageUnit != null)
            {
                TMvFormItemMd formItem = TMvFormItemMd.FindMvForm_FromModelClass(storageUnit.GetTreeModel(true), nameof(TMvEvalOfMaterialityAndRiskPlanningModel));
                if (formItem != null)
                    formItem.Execute();
            }
            Log.Msg("{0B7D64E2-9A51-4D0C-8F3E-61C2A7B5D934}", TLogLevel.llNormal, TLogType.ltInfo, "EvalOfMaterialityAndRiskViewCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return IsOtherThanStartPageActive();
        }
    }
}
