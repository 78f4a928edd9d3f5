/*
 * Identifies one working-paper item by storage unit id and WpId, so navigation can return to it
 * later. IsValid checks that the storage unit is still in the audit app's list, Equal compares the
 * two keys, and Go resolves the item through the storage unit's tree model and executes it.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using DataModelTypes;
using MvNavigationTreeUnit;
using AuditAppUnit.Units;
using CYVEVIANavigationUnit;
namespace AuditWpNavigatorUnit
{
    [Borland.Delphi.TUnitName ("AuditWpNavigatorUnit")]
    public partial class TAuditWpNavigator : TMEPNavigatorItem
    {
        // Fields
        internal int FStorageUnitId;
        /// <summary>
        /// Stored as given and may be null, which Equal treats the same as an empty string.
        /// </summary>
        internal string FWpId;
        [TStorageUnitId] [Browsable(false)]
        public int StorageUnitId
        {
            [return: TStorageUnitId]
            get
            {
                return FStorageUnitId;
            }
        }
        [Browsable(false)]
        public string WpId
        {
            get
            {
                return FWpId;
            }
        }
        static TAuditWpNavigator ()
        {
			RuntimeHelpers.RunClassConstructor(typeof(AuditWpNavigatorUnit.Units.AuditWpNavigatorUnit).TypeHandle);
        }
        public TAuditWpNavigator ([TStorageUnitId] int StorageUnitId, string WpId)
        {
			FStorageUnitId = StorageUnitId;
			FWpId = WpId;
			return;
        }
        public override bool IsValid ()
        {
            // Only the storage unit is checked, so a WpId that no longer exists in the tree still
            // counts as valid, and Go then does nothing.
            return AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(FStorageUnitId) != null;
        }
        public override bool Equal (TMEPNavigatorItem NavigatorItem)
        {
            bool isEqual;
			// Null and empty WpId compare equal, so (5, null) equals (5, ""). The comparison is
			// ordinal, so "A1" and "a1" differ.
			if (base.GetType() != NavigatorItem.GetType() || FStorageUnitId != ((TAuditWpNavigator)NavigatorItem).StorageUnitId || string.CompareOrdinal(FWpId ?? "", ((TAuditWpNavigator)NavigatorItem).WpId ?? "") != 0)
				isEqual = false;
			else
				isEqual = true;
			return isEqual;
        }
        public override bool ReplaceIfEqual ()
        {
            return base.ReplaceIfEqual();
        }
        public override void Go ()
        {
            AuditStorageUnit.TAuditStorageUnit storageUnit;
			TWpItemMd wpItem;
			// If the storage unit or the item is not found, Go returns silently without raising an
			// error.
			storageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(FStorageUnitId);
			if (storageUnit != null)
			{
				wpItem = TWpItemMd.FindWpItem(FWpId, storageUnit.GetTreeModel(true));
				if (wpItem != null)
				{
					if (wpItem != null)
						wpItem.Execute();
				}
			}
			return;
        }
    }
}
