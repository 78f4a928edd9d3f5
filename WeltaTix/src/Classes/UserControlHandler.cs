// WeltaTix.Classes.UserControlHandler (AuditApp.UserControlHandlerFactory names it; no part holds it): the storage
// unit's per-user control (IUserControlHandler). No user roles are kept in the file here, so no item or account
// list is locked for the user beyond the storage unit's own locks, and any signature may set status.
using System.Collections.Generic;
using AuditStorageUnit;
using MvNavigationTreeUnit;

namespace WeltaTix.Classes
{
    public class UserControlHandler : IUserControlHandler
    {
        readonly TAuditStorageUnit storageUnit;
        public UserControlHandler(TAuditStorageUnit storageUnit) { this.storageUnit = storageUnit; }
        public bool Lock(TItemMd Item) => storageUnit.UserHasLockedFile;
        public bool LockAccountManipulation() => storageUnit.UserHasLockedFile;
        public void ActivationChanged() { }
        public bool ValidatePassword(string Signature) => true;
        public bool UserIsAllowedToSetStatusOnNodes(string User, List<TItemMd> ItemMds) => !storageUnit.UserHasLockedFile;
        public void ShowNotAllowedToSetStatusOnSharedFile() =>
            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 0, "UserControlHandler_NotAllowedToSetStatusOnSharedFile", "", "");
    }
}
