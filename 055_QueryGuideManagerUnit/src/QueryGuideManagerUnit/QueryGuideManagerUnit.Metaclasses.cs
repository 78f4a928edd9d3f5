/*
 * Declares the class descriptors for the query guide item types, the stack and update-event helper
 * objects, and the manager itself. Each descriptor's instance constructor stores the described
 * type's handle. For types derived from another described type, it also points FClassParent at the
 * parent's descriptor. Each static constructor stores a new descriptor in ClassObject and forces
 * the described type's class constructor to run. The CreateInstance methods take the arguments
 * each type's constructor needs and return the new object as object, so callers must cast.
 */
using System;
using Borland.Delphi;

namespace QueryGuideManagerUnit
{
	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerUnit")]
	public abstract partial class TQueryGuideItem : System.IDisposable
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class BaseItemClass : Borland.Delphi.ComponentDescriptor
		{
			public BaseItemClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideItem).TypeHandle;
			}

			static BaseItemClass()
			{
				ClassObject = new TQueryGuideItem.BaseItemClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideItem).TypeHandle);
			}

			/// <summary>
			/// Returns null because TQueryGuideItem is abstract and cannot be constructed. The
			/// derived descriptors add overloads with longer parameter lists instead of overriding
			/// this one. A call with only a Parent on a derived descriptor therefore still reaches
			/// this method and yields null.
			/// </summary>
			public virtual object CreateInstance(TQueryGuideItem Parent)
			{
				return null;
			}
		}
	}

	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerUnit")]
	public partial class TQueryGuideWPItem : TQueryGuideItem
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class WPItemClass : TQueryGuideItem.BaseItemClass
		{
			public WPItemClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideWPItem).TypeHandle;
				// Sets the parent descriptor to BaseItemClass.ClassObject. The Vlm, storage unit
				// and Delf item descriptors below do the same, so all four share one parent.
				FClassParent = TQueryGuideItem.BaseItemClass.ClassObject;
			}

			static WPItemClass()
			{
				ClassObject = new TQueryGuideWPItem.WPItemClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideWPItem).TypeHandle);
			}

			/// <summary>
			/// WpId carries -1 as DefaultParameterValue metadata; all four arguments are handed
			/// unchanged to the TQueryGuideWPItem constructor.
			/// </summary>
			public virtual object CreateInstance(TQueryGuideItem Parent,DelfAddressUnit.IDelfAddress DelfAddress,[System.Runtime.InteropServices.In] string TemplateName,[System.Runtime.InteropServices.DefaultParameterValue(-1)] int WpId)
			{
				return new TQueryGuideWPItem(Parent,DelfAddress,TemplateName,WpId);
			}
		}
	}

	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerUnit")]
	public partial class TQueryGuideVlmItem : TQueryGuideItem
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class VlmItemClass : TQueryGuideItem.BaseItemClass
		{
			public VlmItemClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideVlmItem).TypeHandle;
				FClassParent = TQueryGuideItem.BaseItemClass.ClassObject;
			}

			static VlmItemClass()
			{
				ClassObject = new TQueryGuideVlmItem.VlmItemClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideVlmItem).TypeHandle);
			}

			/// <summary>
			/// Same shape as the WP descriptor, with the id parameter named VlmId and the same -1
			/// default.
			/// </summary>
			public virtual object CreateInstance(TQueryGuideItem Parent,DelfAddressUnit.IDelfAddress DelfAddress,[System.Runtime.InteropServices.In] string TemplateName,[System.Runtime.InteropServices.DefaultParameterValue(-1)] int VlmId)
			{
				return new TQueryGuideVlmItem(Parent,DelfAddress,TemplateName,VlmId);
			}
		}
	}

	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerUnit")]
	public partial class TQueryGuideStorageUnitItem : TQueryGuideItem
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class StorageUnitItemClass : TQueryGuideItem.BaseItemClass
		{
			public StorageUnitItemClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideStorageUnitItem).TypeHandle;
				FClassParent = TQueryGuideItem.BaseItemClass.ClassObject;
			}

			static StorageUnitItemClass()
			{
				ClassObject = new TQueryGuideStorageUnitItem.StorageUnitItemClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideStorageUnitItem).TypeHandle);
			}

			/// <summary>
			/// Takes a single PelviZo.TMEPStorageUnit and no DelfAddress, unlike the WP and Vlm
			/// descriptors.
			/// </summary>
			public virtual object CreateInstance(TQueryGuideItem Parent,PelviZo.TMEPStorageUnit StorageUnit)
			{
				return new TQueryGuideStorageUnitItem(Parent,StorageUnit);
			}
		}
	}

	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerUnit")]
	public partial class TQueryGuideDelfItem : TQueryGuideItem
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class DelfItemClass : TQueryGuideItem.BaseItemClass
		{
			public DelfItemClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideDelfItem).TypeHandle;
				FClassParent = TQueryGuideItem.BaseItemClass.ClassObject;
			}

			static DelfItemClass()
			{
				ClassObject = new TQueryGuideDelfItem.DelfItemClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideDelfItem).TypeHandle);
			}

			public virtual object CreateInstance(TQueryGuideItem Parent,DelfAddressUnit.IDelfAddress DelfAddress)
			{
				return new TQueryGuideDelfItem(Parent,DelfAddress);
			}
		}
	}

	internal partial class TAODelfStackObject : DelfTypesUnit.TDelfStackObject
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class DelfStackObjectClass : DelfTypesUnit.TDelfStackObject.__n40c11c540033d7b245503016
		{
			public DelfStackObjectClass()
			{
				FInstanceTypeHandle = typeof(TAODelfStackObject).TypeHandle;
				// The parent descriptor comes from a static member of the
				// DelfTypesUnit.TDelfStackObject descriptor type, matching TAODelfStackObject's
				// base class rather than the item chain.
				FClassParent = DelfTypesUnit.TDelfStackObject.__n40c11c540033d7b245503016.__nb235c1e93c71e7796b98d39c;
			}

			static DelfStackObjectClass()
			{
				ClassObject = new TAODelfStackObject.DelfStackObjectClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAODelfStackObject).TypeHandle);
			}

			/// <summary>
			/// Builds a stack object from a form address and a TNotifyAppCommand; the descriptor
			/// itself keeps neither.
			/// </summary>
			public virtual object CreateInstance(DelfAddressUnit.IDelfAddress FormAddress,DelfInterfaceUnit.TNotifyAppCommand Command)
			{
				return new TAODelfStackObject(FormAddress,Command);
			}
		}
	}

	internal partial class TAOUpdateEventObj
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class UpdateEventObjClass : Borland.Delphi.ComponentDescriptor
		{
			public UpdateEventObjClass()
			{
				FInstanceTypeHandle = typeof(TAOUpdateEventObj).TypeHandle;
			}

			static UpdateEventObjClass()
			{
				ClassObject = new TAOUpdateEventObj.UpdateEventObjClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAOUpdateEventObj).TypeHandle);
			}

			/// <summary>
			/// Wraps a TAOUpdateEvent callback in a new TAOUpdateEventObj. This descriptor sets no
			/// FClassParent, unlike the item descriptors.
			/// </summary>
			public virtual object CreateInstance(TAOUpdateEvent Callback)
			{
				return new TAOUpdateEventObj(Callback);
			}
		}
	}

	[Borland.Delphi.TUnitNameAttribute("QueryGuideManagerUnit")]
	public partial class TQueryGuideManager : CYVEVIAEventUnit.IMEPEventListener,
	                                  DelfInterfaceUnit.INotifyApp, System.IDisposable
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ManagerClass : Borland.Delphi.ComponentDescriptor
		{
			public ManagerClass()
			{
				FInstanceTypeHandle = typeof(TQueryGuideManager).TypeHandle;
			}

			static ManagerClass()
			{
				ClassObject = new TQueryGuideManager.ManagerClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TQueryGuideManager).TypeHandle);
			}

			/// <summary>
			/// Internal, and builds a new TQueryGuideManager with the parameterless constructor on
			/// each call. The component unit instead reaches the manager through
			/// TQueryGuideManager.GetInstance().
			/// </summary>
			internal virtual object CreateInstance()
			{
				return new TQueryGuideManager();
			}
		}
	}
}
