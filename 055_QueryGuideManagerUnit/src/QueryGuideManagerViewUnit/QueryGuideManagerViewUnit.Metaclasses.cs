/*
 * Class descriptors for the frame TQueryGuideManagerView and the internal
 * TStorageUnitChangedManager and TStorageUnitItem types. In each, the instance constructor records
 * the described type's handle and the static constructor stores a descriptor in ClassObject, then
 * runs the type's class constructor. CreateInstance builds a new instance on each call. Only
 * FrameOwner links to a parent descriptor, taken from the TFrame descriptor type.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;

namespace QueryGuideManagerViewUnit
{
	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerViewUnit")]
	public partial class TQueryGuideManagerView : Borland.Vcl.TFrame
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class FrameOwner : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			public FrameOwner()
			{
				FInstanceTypeHandle = typeof(TQueryGuideManagerView).TypeHandle;
				FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}

			static FrameOwner()
			{
				ClassObject = new TQueryGuideManagerView.FrameOwner();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideManagerView).TypeHandle);
			}

			/// <summary>
			/// Overrides the TFrame descriptor's factory, so creating a frame by owner through this
			/// descriptor produces a TQueryGuideManagerView.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component aOwner)
			{
				return new TQueryGuideManagerView(aOwner);
			}
		}
	}

	internal partial class TStorageUnitChangedManager : System.IDisposable
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ChangedManagerRef : Borland.Delphi.ComponentDescriptor
		{
			public ChangedManagerRef()
			{
				FInstanceTypeHandle = typeof(TStorageUnitChangedManager).TypeHandle;
			}

			static ChangedManagerRef()
			{
				ClassObject = new TStorageUnitChangedManager.ChangedManagerRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStorageUnitChangedManager).TypeHandle);
			}

			/// <summary>
			/// Takes no arguments; every call returns a separate TStorageUnitChangedManager rather
			/// than a shared one.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TStorageUnitChangedManager();
			}
		}
	}

	internal partial class TStorageUnitItem
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class StorageUnitItemRef : Borland.Delphi.ComponentDescriptor
		{
			public StorageUnitItemRef()
			{
				FInstanceTypeHandle = typeof(TStorageUnitItem).TypeHandle;
			}

			static StorageUnitItemRef()
			{
				ClassObject = new TStorageUnitItem.StorageUnitItemRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStorageUnitItem).TypeHandle);
			}

			/// <summary>
			/// Each call wraps the given storage unit in a new TStorageUnitItem.
			/// </summary>
			public virtual object CreateInstance(PelviZo.TMEPStorageUnit StorageUnit)
			{
				return new TStorageUnitItem(StorageUnit);
			}
		}
	}
}
