/*
 * Queued command that runs a model item later. The constructor keeps the item's address as a
 * string rather than the item itself. Execute looks up whatever model lives at that address when
 * it runs, and calls Execute on it only if it is a TItemMd.
 */
using MvModelUnit;
using MvNavigationTreeUnit;
using System.Runtime.CompilerServices;

namespace ItemMdQueueCommand {
    [Borland.Delphi.TUnitNameAttribute("ItemMdQueueCommand")]
    public class TItemMdQueueCommand: CommandQueueUnit.TQueueCommand {
        internal string FAddress;
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        public TItemMdQueueCommand(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TItemMd ItemMd) {
            FAppStorageUnit = AppStorageUnit;
            // Storing the address means a model removed or replaced by a non-TItemMd before
            // execution is silently skipped.
            FAddress = ItemMd.GetAddress().GetAsString();
        }
        public override void Execute() {
            TMd Md = null;

            if (FAppStorageUnit != null) {
                // The storage unit must be a TAuditStorageUnit for this cast to succeed.
                Md = ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).ModelManager.GetModelWithAddress(FAddress);
                if (Md is TItemMd)
                    ((TItemMd) Md).Execute();
            }
        }
        static TItemMdQueueCommand() {
            RuntimeHelpers.RunClassConstructor(typeof(ItemMdQueueCommand.Units.ItemMdQueueCommand).TypeHandle);
        }
    }
}
