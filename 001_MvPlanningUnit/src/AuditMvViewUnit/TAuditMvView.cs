/*
 * Provides the class-reference object for the TAuditMvView frame. It derives from TFrame's
 * metaclass and overrides TFrame's owner-taking factory, so creating a frame through this
 * metaclass yields a TAuditMvView.
 */
namespace AuditMvViewUnit
{
	using System;
	using System.Windows.Forms;
	using Borland.Vcl;
	using DataModelTypes;
	using System.ComponentModel;
	using StorageTypes;
	using PrintTreeUnit;
	using Borland.Delphi;
	using MvFundamentalDataUnit;
	using MvAuditStepModelsUnit;


	using SruRowAttributeUnit;
	using AuditStorageUnitList;
	using ReTypes;




	using MvNavigationTreeUnit;


	[Borland.Delphi.TUnitNameAttribute("AuditMvViewUnit")]

	public partial class TAuditMvView : Borland.Vcl.TFrame, DataModelTypes.IMEPView, DataModelTypes.IMEPModelNotification
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class gc : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			public gc()
			{
				this.FInstanceTypeHandle = typeof(TAuditMvView).TypeHandle;
				// Names TFrame's metaclass instance as the parent in the metaclass chain.
				this.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			static gc()
			{
				// bni holds the shared instance; it can be passed where a TFrame metaclass is
				// expected, such as TViewGui's GuiType.
				TAuditMvView.gc.bni = new TAuditMvView.gc();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditMvView).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				// Because this overrides the TFrame metaclass method, a caller holding bni as a
				// TFrame metaclass reference gets a TAuditMvView owned by AOwner.
				return new TAuditMvView(AOwner);
			}
		}
	}
}
