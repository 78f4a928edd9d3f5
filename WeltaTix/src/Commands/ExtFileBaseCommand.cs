using WeltaTix.ViewModel;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Base of the commands on the info panel's attached files: they act on the panel's view model
    /// (its selected attachment and list), and only while the user may change the active item.
    /// </summary>
    public abstract class ExtFileBaseCommand : BaseCommand
    {
        protected ExtFileBaseCommand(InfoViewModel model)
        {
            Model = model;
        }

        public InfoViewModel Model { get; private set; }

        public override bool CanExecute(object parameter)
        {
            return App.auditApp.ActiveStorageUnit != null && Model.HasAccess;
        }
    }
}
