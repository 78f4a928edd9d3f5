/*
 * Provides the class-reference object for TAuditModelManager, derived from TMEPModelManager's
 * metaclass. Its shared ft instance is stored in bmz, and it links to the parent metaclass
 * instance held in __nb235c1e93c71e7796b98d39c.
 */
namespace AuditModelManagerUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;
	using TorvaVio;
	using StorageTypes;
	using SruRowAttributeUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;

	using DataModelTypes;
	using ReTypes;
	using MvFundamentalDataUnit;
	using MvAuditStepModelsUnit;







	[Borland.Delphi.TUnitNameAttribute("AuditModelManagerUnit")]
	public partial class TAuditModelManager : TorvaVio.TMEPModelManager, StorageTypes.IStorageWriteEntry, StorageTypes.IStorageWriter
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class ft : TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08
		{

			public ft()
			{
				this.FInstanceTypeHandle = typeof(TAuditModelManager).TypeHandle;
				// Chains this metaclass to TMEPModelManager's metaclass instance, so code walking
				// FClassParent moves from TAuditModelManager to its base.
				this.FClassParent = TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08.__nb235c1e93c71e7796b98d39c;
			}
			static ft()
			{
				// Creates the shared ft instance before forcing TAuditModelManager's static
				// constructor.
				TAuditModelManager.ft.bmz = new TAuditModelManager.ft();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditModelManager).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				// Takes no arguments; the returned TAuditModelManager is typed as object and needs
				// a cast before use.
				return new TAuditModelManager();
			}
		}
	}
}
