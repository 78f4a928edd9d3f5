/*
 * Gives each class here a nested class named _ whose instances describe the outer class and can
 * build instances of it. Each _ constructor stores the outer type's handle in FInstanceTypeHandle.
 * Where the outer class derives from a class with its own _, the constructor also stores that
 * parent's ClassInfo in FClassParent, which links the descriptors along the inheritance tree. Each
 * Create method takes the same arguments as one constructor of the outer class, calls that
 * constructor and returns the new instance typed as object. Descriptors of the abstract classes
 * return null from Create instead.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Delphi = Borland.Delphi;
using CYVEVIAModelUnit;
using TorvaVio;
using DataModelTypes;
using ControlOwnerUnit;
using DelfInterfaceUnit;

namespace DelfModelUnit
{

	#region Type definitions

	#endregion

	#region Implementation section

	[Delphi.TUnitName("DelfModelUnit")]
	public partial class TDelfModel : TMEPModel
	{
		/// <summary>
		/// Uses new to hide the _ inherited from TMEPModel, so TDelfModel._ names this descriptor
		/// and not the base one.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TMEPModel._
		{
			public _() 
			{ 
				// This is set in every descriptor. Those based on another class's descriptor also
				// set FClassParent, while those based directly on Delphi.TObject._ set only this
				// field.
				FInstanceTypeHandle = typeof(TDelfModel).TypeHandle;
				// Matches the declared base TMEPModel. If the outer class's base changes, this
				// value and the base of _ must change together to keep the chain in step with
				// inheritance.
				FClassParent = TMEPModel.ClassInfo;
			}

			/// <summary>
			/// Forwards the manager, form id and instance number to the constructor with no checks,
			/// so null or out-of-range values arrive there as given.
			/// </summary>
			public virtual object Create(DataModelTypes.IMEPModelManager aModelManager, [In] string aFormId, int aInstance)
			{
				return new TDelfModel(aModelManager, aFormId, aInstance);
			}

		}

	}

	[Delphi.TUnitName("DelfModelUnit")]
	public partial class TdvRepaintFieldParam
	{
		/// <summary>
		/// Derives straight from Delphi.TObject._, so only the type handle is recorded and
		/// FClassParent is left as the base descriptor leaves it.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				// Records TdvRepaintFieldParam, the outer class, as the type this descriptor
				// creates.
				FInstanceTypeHandle = typeof(TdvRepaintFieldParam).TypeHandle;
			}

			public virtual object Create()
			{
				return new TdvRepaintFieldParam();
			}

		}

	}

	#endregion


}

namespace DelfModelManagerUnit
{

	#region Type definitions

	#endregion

	#region Implementation section

	[Delphi.TUnitName("DelfModelManagerUnit")]
	public partial class TDelfModelManager : TMEPModelManager, FieldNotesProviderUnit.IFieldNotesProvider, StorageTypes.IStorageWriter, DelfInterfaceUnit.INotifyApp
	{
		/// <summary>
		/// TDelfModelManager also implements three interfaces, but only the class chain through
		/// TMEPModelManager is recorded. Interfaces play no part in FClassParent.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TMEPModelManager._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfModelManager).TypeHandle;
				FClassParent = TMEPModelManager.ClassInfo;
			}

			/// <summary>
			/// The root id goes to the constructor unchanged. Any int is accepted at this point.
			/// </summary>
			public virtual object Create(int aRootId)
			{
				return new TDelfModelManager(aRootId);
			}

		}

	}

	#endregion


}

namespace QuaroDor
{

	#region Type definitions

	#endregion

	#region Implementation section

	[Delphi.TUnitName("QuaroDor")]
	public partial class TDelfModelManagerSettings
	{
		/// <summary>
		/// The settings descriptor has a parameterless Create, like the other TObject-based
		/// descriptors that mirror a default constructor.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfModelManagerSettings).TypeHandle;
			}

			public virtual object Create()
			{
				return new TDelfModelManagerSettings();
			}

		}

	}

	#endregion


}

namespace DelfViewBridgeUnit
{

	#region Type definitions

	internal partial class TDelfViewBridge : IDelfViewBridge, IDisposable
	{
		/// <summary>
		/// The public descriptor sits inside an internal class, so it is reachable only where
		/// TDelfViewBridge itself is.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfViewBridge).TypeHandle;
			}

			/// <summary>
			/// Both arguments are passed in constructor order, model first and then view options.
			/// </summary>
			public virtual object Create(DelfModelUnit.TDelfModel aModel, DelfViewOptionsUnit.TDelfViewOptions aViewOptions)
			{
				return new TDelfViewBridge(aModel, aViewOptions);
			}

		}

		internal partial class TActiveViewItem
		{
			/// <summary>
			/// Because TActiveViewItem is nested in TDelfViewBridge, its descriptor is reached as
			/// TDelfViewBridge.TActiveViewItem._.
			/// </summary>
			[ComVisible(false)]
			[System.CLSCompliant(false)]
			public class _ : Delphi.TObject._
			{
				public _() 
				{ 
					FInstanceTypeHandle = typeof(TActiveViewItem).TypeHandle;
				}

				/// <summary>
				/// The new item is built around the given bridge. No check here ties it to any
				/// particular bridge.
				/// </summary>
				public virtual object Create(TDelfViewBridge Bridge)
				{
					return new TActiveViewItem(Bridge);
				}

			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace DelfViewOptionsUnit
{

	#region Type definitions

	[Delphi.TUnitName("DelfViewOptionsUnit")]
	public partial class TDelfViewOptions
	{
		/// <summary>
		/// View options are created without arguments.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfViewOptions).TypeHandle;
			}

			public virtual object Create()
			{
				return new TDelfViewOptions();
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace DelfPackageDataUnit
{

	#region Type definitions

	[Delphi.TUnitName("DelfPackageDataUnit")]
	public partial class TDelfPackageData : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfPackageData).TypeHandle;
			}

			/// <summary>
			/// Unlike the three data classes below, package data is built without a stream.
			/// </summary>
			public virtual object Create()
			{
				return new TDelfPackageData();
			}

		}

	}

	[Delphi.TUnitName("DelfPackageDataUnit")]
	public partial class TDelfFormData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfFormData).TypeHandle;
			}

			/// <summary>
			/// Form data is built from a TStream. Nothing here seeks or resets the stream, so the
			/// constructor starts from whatever position the caller left.
			/// </summary>
			public virtual object Create(Borland.Vcl.TStream Stream)
			{
				return new TDelfFormData(Stream);
			}

		}

	}

	[Delphi.TUnitName("DelfPackageDataUnit")]
	public partial class TDelfEndlessData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfEndlessData).TypeHandle;
			}

			/// <summary>
			/// Same stream-based pattern as TDelfFormData._.
			/// </summary>
			public virtual object Create(Borland.Vcl.TStream Stream)
			{
				return new TDelfEndlessData(Stream);
			}

		}

	}

	[Delphi.TUnitName("DelfPackageDataUnit")]
	public partial class TDelfPageData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfPageData).TypeHandle;
			}

			public virtual object Create(Borland.Vcl.TStream Stream)
			{
				// Same stream-based pattern for page data.
				return new TDelfPageData(Stream);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace QueryOverviewComponentUnit
{

	#region Type definitions

	[Delphi.TUnitName("QueryOverviewComponentUnit")]
	public partial class TQueryOverviewComponent : TWinControl
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TWinControl._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TQueryOverviewComponent).TypeHandle;
				FClassParent = TWinControl.ClassInfo;
			}

			/// <summary>
			/// Uses override, so TWinControl._ declares this signature as overridable. A call
			/// through a TWinControl._ reference reaches this method and returns a
			/// TQueryOverviewComponent.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TQueryOverviewComponent(AOwner);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace QueryOverviewFrameUnit
{

	#region Type definitions

	[Delphi.TUnitName("QueryOverviewFrameUnit")]
	public partial class TQueryOverviewFrame : TFrame
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TFrame._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TQueryOverviewFrame).TypeHandle;
				FClassParent = TFrame.ClassInfo;
			}

			/// <summary>
			/// Overrides the TFrame._ owner-based Create, so dispatch through a TFrame._ reference
			/// yields a TQueryOverviewFrame.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TQueryOverviewFrame(AOwner);
			}

		}

	}

	[Delphi.TUnitName("QueryOverviewFrameUnit")]
	public partial class TNodeInfo
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TNodeInfo).TypeHandle;
			}

			/// <summary>
			/// Page number comes first and field number second. Both are int, so swapped arguments
			/// at a call site compile without error.
			/// </summary>
			public virtual object Create(int APageNumber, int AFieldNumber)
			{
				return new TNodeInfo(APageNumber, AFieldNumber);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace DelfViewUnit
{

	#region Type definitions

	[Delphi.TUnitName("DelfViewUnit")]
	public partial class TDelfView : TFrame, IMEPView, IControlOwner, INotifyApp, IMEPModelNotification
	{
		/// <summary>
		/// TDelfView implements four interfaces, yet its descriptor records only the TFrame parent.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TFrame._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfView).TypeHandle;
				FClassParent = TFrame.ClassInfo;
			}

			public override object Create(System.ComponentModel.Component AOwner)
			{
				// Same owner-based override as TQueryOverviewFrame._. Calls through a TFrame._
				// reference return a TDelfView here.
				return new TDelfView(AOwner);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace DelfControlUnit
{

	#region Type definitions

	[Delphi.TUnitName("DelfControlUnit")]
	public partial class TDelfControlCommandQueue : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TDelfControlCommandQueue).TypeHandle;
			}

			public virtual object Create()
			{
				// The queue has a parameterless constructor, mirrored here.
				return new TDelfControlCommandQueue();
			}

		}

	}

	internal partial class TQueueItem : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TQueueItem).TypeHandle;
			}

			/// <summary>
			/// This TQueueItem shares its name with ControlOwnerUnit.TQueueItem but lives in
			/// another namespace. Its receiver is an IDelfControl paired with a
			/// TDelfControlCommand.
			/// </summary>
			public virtual object Create(IDelfControl aReceiver, TDelfControlCommand aCommand, object aParam)
			{
				return new TQueueItem(aReceiver, aCommand, aParam);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace ControlOwnerUnit
{

	#region Type definitions

	[Delphi.TUnitName("ControlOwnerUnit")]
	public partial class TControlOwnerCommandQueue : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TControlOwnerCommandQueue).TypeHandle;
			}

			public virtual object Create()
			{
				return new TControlOwnerCommandQueue();
			}

		}

	}

	internal partial class TQueueItem : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TQueueItem).TypeHandle;
			}

			/// <summary>
			/// Differs from the DelfControlUnit queue item only in the receiver and command types.
			/// aParam is object, so a payload of any type passes through unchecked.
			/// </summary>
			public virtual object Create(IControlOwner aReceiver, TControlOwnerCommand aCommand, object aParam)
			{
				return new TQueueItem(aReceiver, aCommand, aParam);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace TFlatButtonUnit
{

	#region Type definitions

	[Delphi.TUnitName("TFlatButtonUnit")]
	public partial class TFlatButton : TCustomControl
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TCustomControl._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TFlatButton).TypeHandle;
				FClassParent = TCustomControl.ClassInfo;
			}

			public override object Create(System.ComponentModel.Component AOwner)
			{
				// Overrides the TCustomControl._ owner-based Create, so dispatch through that base
				// descriptor returns a TFlatButton.
				return new TFlatButton(AOwner);
			}

		}

	}

	internal partial class TFlatButtonSingleton : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TFlatButtonSingleton).TypeHandle;
			}

			/// <summary>
			/// Takes no arguments, matching the internal TFlatButtonSingleton constructor.
			/// </summary>
			public virtual object Create()
			{
				return new TFlatButtonSingleton();
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace EvdeVel
{

	#region Type definitions

	[Delphi.TUnitName("EvdeVel")]
	public partial class TEvsalioStyleManager : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioStyleManager).TypeHandle;
			}

			/// <summary>
			/// Unlike the other parameterless Create methods, this one is protected internal. Only
			/// code in the same assembly or in classes derived from this descriptor can call it.
			/// </summary>
			protected internal virtual object Create()
			{
				return new TEvsalioStyleManager();
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace BelvaLin
{

	#region Type definitions

	[Delphi.TUnitName("BelvaLin")]
	public partial class TEvsalioClassicVisualStyle : TEvsalioBaseVisualStyle, IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TEvsalioBaseVisualStyle._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioClassicVisualStyle).TypeHandle;
				FClassParent = TEvsalioBaseVisualStyle.ClassInfo;
			}

			public virtual object Create()
			{
				return new TEvsalioClassicVisualStyle();
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public abstract partial class TEvsalioBaseVisualStyle
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioBaseVisualStyle).TypeHandle;
			}

			/// <summary>
			/// TEvsalioBaseVisualStyle is abstract and cannot be instantiated, so null is returned.
			/// A caller must handle the null before using the result.
			/// </summary>
			public virtual object Create()
			{
				return null;
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public abstract partial class TEvsalioBaseColorMap
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioBaseColorMap).TypeHandle;
			}

			public virtual object Create()
			{
				// Returns null for the same reason as the abstract visual style descriptor.
				return null;
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public partial class TEvsalioClassicColorMap : TEvsalioBaseColorMap
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TEvsalioBaseColorMap._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioClassicColorMap).TypeHandle;
				FClassParent = TEvsalioBaseColorMap.ClassInfo;
			}

			public virtual object Create()
			{
				// Builds the classic color map, whose descriptor links to TEvsalioBaseColorMap
				// through FClassParent.
				return new TEvsalioClassicColorMap();
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public partial class TEvsalioModernVisualStyle : TEvsalioBaseVisualStyle, IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TEvsalioBaseVisualStyle._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioModernVisualStyle).TypeHandle;
				FClassParent = TEvsalioBaseVisualStyle.ClassInfo;
			}

			public virtual object Create()
			{
				// The modern visual style is set up like the classic one: its parent is
				// TEvsalioBaseVisualStyle and it is created without arguments.
				return new TEvsalioModernVisualStyle();
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public partial class TEvsalioModernColorMap : TEvsalioBaseColorMap
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TEvsalioBaseColorMap._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioModernColorMap).TypeHandle;
				FClassParent = TEvsalioBaseColorMap.ClassInfo;
			}

			public virtual object Create()
			{
				return new TEvsalioModernColorMap();
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public partial class TEvsalioWindowsThemeVisualStyle : TEvsalioBaseVisualStyle, IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TEvsalioBaseVisualStyle._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioWindowsThemeVisualStyle).TypeHandle;
				FClassParent = TEvsalioBaseVisualStyle.ClassInfo;
			}

			public virtual object Create()
			{
				// The Windows theme visual style follows the same parameterless pattern as the
				// classic and modern styles.
				return new TEvsalioWindowsThemeVisualStyle();
			}

		}

	}

	[Delphi.TUnitName("BelvaLin")]
	public partial class TEvsalioWindowsThemeColorMap : TEvsalioBaseColorMap
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TEvsalioBaseColorMap._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TEvsalioWindowsThemeColorMap).TypeHandle;
				FClassParent = TEvsalioBaseColorMap.ClassInfo;
			}

			public virtual object Create()
			{
				// Completes the three concrete color maps, each paired by name with a visual style
				// above.
				return new TEvsalioWindowsThemeColorMap();
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace CtlUtils
{

	#region Type definitions

	[Delphi.TUnitName("CtlUtils")]
	public partial class TCtrlInfo : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TCtrlInfo).TypeHandle;
			}

			public virtual object Create()
			{
				// TCtrlInfo has no parent descriptor beyond Delphi.TObject._ and takes no
				// arguments.
				return new TCtrlInfo();
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace Navigate
{

	#region Type definitions

	[Delphi.TUnitName("Navigate")]
	public partial class TNavigator : IDisposable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class _ : Delphi.TObject._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TNavigator).TypeHandle;
			}

			public virtual object Create()
			{
				// The navigator is created without arguments. Its descriptor sets only the type
				// handle.
				return new TNavigator();
			}

		}

	}

	[Delphi.TUnitName("Navigate")]
	public partial class TSelectableControlList : SortedObjectListUnit.TSortedObjectList
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : SortedObjectListUnit.TSortedObjectList._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TSelectableControlList).TypeHandle;
				FClassParent = SortedObjectListUnit.TSortedObjectList.ClassInfo;
			}

			public virtual object Create()
			{
				// Builds the list with no compare event. The overload below supplies one.
				return new TSelectableControlList();
			}

			public virtual object Create(SortedObjectListUnit.TCompareEvent Event)
			{
				// Hands the TCompareEvent to the TSelectableControlList constructor unchanged. A
				// null event is not rejected here.
				return new TSelectableControlList(Event);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace Zoom
{

	#region Type definitions

	[Delphi.TUnitName("Zoom")]
	public partial class TZoomDlg : TForm
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TForm._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TZoomDlg).TypeHandle;
				FClassParent = TForm.ClassInfo;
			}

			public override object Create(System.ComponentModel.Component AOwner)
			{
				// Overrides the single-argument TForm._ Create, so dispatch through a TForm._
				// reference returns a TZoomDlg.
				return new TZoomDlg(AOwner);
			}

			public override object Create(System.ComponentModel.Component AOwner, [Optional, DefaultParameterValue(0)] int Dummy, [In, Optional, DefaultParameterValue(0)] TCustomForm.Others a)
			{
				// Overrides the three-argument TForm._ Create. The Optional and
				// DefaultParameterValue attributes let callers omit Dummy and a, which then
				// default to 0, and all three values go to the matching TZoomDlg constructor.
				return new TZoomDlg(AOwner, Dummy, a);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}

namespace AbortDlg
{

	#region Type definitions

	[Delphi.TUnitName("AbortDlg")]
	public partial class TPrinterAbortDialog : TForm
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class _ : TForm._
		{
			public _() 
			{ 
				FInstanceTypeHandle = typeof(TPrinterAbortDialog).TypeHandle;
				FClassParent = TForm.ClassInfo;
			}

			public override object Create(System.ComponentModel.Component AOwner)
			{
				// Owner-only overload for the printer abort dialog, following TZoomDlg._.
				return new TPrinterAbortDialog(AOwner);
			}

			public override object Create(System.ComponentModel.Component AOwner, [Optional, DefaultParameterValue(0)] int Dummy, [In, Optional, DefaultParameterValue(0)] TCustomForm.Others a)
			{
				// Same optional Dummy and a handling as TZoomDlg._, but forwarded to the
				// TPrinterAbortDialog constructor.
				return new TPrinterAbortDialog(AOwner, Dummy, a);
			}

		}

	}

	#endregion

	#region Implementation section

	#endregion


}
