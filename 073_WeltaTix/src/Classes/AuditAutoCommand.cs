/*
 * Menu command that stores only a model item's address string and, on each execution, looks the
 * item up again in the active storage unit's model manager and runs it if the lookup finds one.
 */
using MvNavigationTreeUnit;
using WeltaTix.Commands;

namespace WeltaTix.Classes
{
    public class AuditAutoCommand : BaseCommand
    {
        private string itemMdAddress;

        public AuditAutoCommand(string itemMdAddress)
        {
            this.itemMdAddress = itemMdAddress;
        }

        public override void Execute(object parameter)
        {
            // The lookup is repeated on every call, so the command follows whichever storage unit
            // is active at that moment; a null result does nothing.
            TItemMd itemMd = (TItemMd)App.auditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(itemMdAddress);
            if (itemMd != null)
                itemMd.Execute();
        }

        public TItemMd GetItemMd()
        {
            return (TItemMd)App.auditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(itemMdAddress);
        }
    }
}
