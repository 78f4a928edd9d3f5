/*
 * Stores a place in the audit navigation tree as a storage unit id plus a tree node address
 * string, so the navigation history can revisit it later. IsValid and Go both look the storage
 * unit up again by id in the application's list. Go then resolves the address through that unit's
 * model manager and runs the node it finds.
 */
namespace AuditViewNavigatorUnit
{
	using AuditAppUnit.Units;
	using AuditStorageUnit;
	using DataModelTypes;
	using CYVEVIANavigationUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using static AuditAppUnit.Units.AuditAppUnit;
	
	[TUnitName("AuditViewNavigatorUnit")]
	public class TAuditViewNavigator : TMEPNavigatorItem
	{
		internal int FStorageUnitId;
		
		internal string FTreeNodeAddr;
		
		public TAuditViewNavigator([TStorageUnitId] int StorageUnitId, string TreeNodeAddr)
		{
			FStorageUnitId = StorageUnitId;
			FTreeNodeAddr = TreeNodeAddr;
		}
		
		/// <summary>
		/// Checks only that the storage unit is still loaded; the node address is not checked until
		/// Go runs.
		/// </summary>
		public override bool IsValid() => AuditApp.AuditStorageUnitList.Find(FStorageUnitId) != null;
		
		public override bool Equal(TMEPNavigatorItem NavigatorItem)
		{
			bool result;

			// The class check comes first and && short-circuits, so the two casts run only when
			// both items are the same class; the address comparison is case-sensitive.
			if ((base.ClassType().Equals(NavigatorItem.ClassType())) 
				&& (FStorageUnitId == ((TAuditViewNavigator)(NavigatorItem)).StorageUnitId) 
				&& (String.Equals(FTreeNodeAddr, ((TAuditViewNavigator)(NavigatorItem)).TreeNodeAddr)))
				result = true;
			else
				result = false;
			
			return result;
			//! end Equal
		}
		
		public override bool ReplaceIfEqual() => base.ReplaceIfEqual();
		
		public override void Go()
		{
			TAuditStorageUnit AuditStorageUnit;
			TMd Model;
			AuditStorageUnit = AuditApp.AuditStorageUnitList.Find(FStorageUnitId);
			
			if (AuditStorageUnit != null)
			{
				Model = AuditStorageUnit.ModelManager.GetModelWithAddress(this.FTreeNodeAddr);
				
				// Nothing happens if the unit is gone or the address resolves to no item model.
				if ((Model != null) && (Model is TItemMd))
					(Model as TItemMd).Execute();
			}
			
			//! end Go
		}
		
		[Browsable(false), TStorageUnitId]
		public int StorageUnitId => FStorageUnitId;
		
		[Browsable(false)]
		public string TreeNodeAddr => FTreeNodeAddr;
		
	}
	

}
