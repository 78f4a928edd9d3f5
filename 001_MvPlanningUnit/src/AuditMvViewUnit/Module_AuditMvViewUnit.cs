using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DataModelTypes;
using MvModelUnit;



#region Unit AuditMvViewUnit

namespace AuditMvViewUnit
{
	using AuditFormMdUnit;
	using AuditMvModelUnit;
	using EnterPanel;
	using RenmeNo;
	using System.ComponentModel;

	[TUnitName("AuditMvViewUnit")]
	public partial class TAuditMvView : TFrame, IMEPView, IMEPModelNotification
	{
		/// <summary>Internal reference to the registered GUIs for the different AuditFormMd's</summary>
		internal static TObjectList FRegisterdGUIs;

		/// <summary>Internal reference to the Model that this view treats</summary>
		internal TAuditMvModel FModel;

		/// <summary>Internal reference to Options</summary>
		internal TAuditMvViewOptions FOptions;

		/// <summary>List of objects that are living dependent of this interface</summary>
		internal TInterfaceList FViewObserverList;

		/// <summary>Reference to the inner view (Gui)</summary>
		internal TFrame FGui;


		#region IMEPView implementation

		/// <summary>Access to the COM (or .NET) interface from this TMEPModel instance</summary>
		internal object GetInstance() => this;
		object IMEPView.GetInstance() { return GetInstance(); }


		/// <summary>Notifies the view that it should be contained in the Container</summary>
		internal void Embed(TWinControl Container)
		{
			TMEPView.Embed(this, Container);
		}
		void IMEPView.Embed(TWinControl Container) { Embed(Container); }


		/// <summary>Notifies the view that it should no longer stay in the Container</summary>
		internal void Disembed()
		{
			TMEPView.Disembed(this);
		}
		void IMEPView.Disembed() { Disembed(); }


		/// <summary>Returns what Model this View instance have access to </summary>
		internal object GetModel() => FModel;
		object IMEPView.GetModel() { return GetModel(); }


		/// <summary>Setting the Model and options of this instance.</summary>
		internal void SetModel([In] object aModel, [In] object aOptions)
		{
			// Options are stored before the model is swapped. Destroy passes null here, which also
			// clears the options.
			FOptions = (TAuditMvViewOptions)aOptions;
			// The old model (FModel) and the new one are both handed over before FModel is
			// replaced, so the base can let go of the previous model.
			TMEPView.SetModel(this, FModel, aModel);
			FModel = (TAuditMvModel)aModel;
		}
		void IMEPView.SetModel(object aModel, object aOptions)
		{
			SetModel(aModel, aOptions);
		}


		/// <summary>Returns a handle to an HTML help file base on the active navigation item</summary>
		public string GetHelpId() => ((IAuditViewGui)FGui).GetHelpId();


		/// <summary>Opens and initiates the view that is referenced</summary>
		internal void ViewOpen()
		{
			TEnterPanel Panel;
			// Looks up the frame class registered for this form's type. GetRegisteredGUI needs at
			// least one RegisterGUI call made first, since it does not check the list for null.
			TFrame.__nfdc455896f880c51fe8dffc6 LFormGuiType = GetRegisteredGUI(FModel.GetAuditFormMd());
			if (LFormGuiType != null)
			{
				Panel = new TEnterPanel(this);
				Panel.Align = TAlign.alClient;
				Panel.Parent = this;
				// The panel takes on this frame's font before the GUI is built, so the GUI created
				// on it starts with the same font.
				Panel.Font.Assign(Font);
				FGui = LFormGuiType.__n44d8890f883820620ec58307(Panel) as TFrame;
				FGui.Align = TAlign.alClient;
				AuditStorageUnit.TAuditStorageUnit LauditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(((AuditModelManagerUnit.TAuditModelManager)(FModel.ModelManager)).StorageUnit.Id);
				((IAuditViewGui)FGui).InitGui(Panel, LauditStorageUnit, FModel.GetAuditFormMd());
				// InitGui may already have set a parent. The panel is used only when it did not.
				if (FGui.Parent == null) { FGui.Parent = Panel; }
				// Opened TAuditMvView - set new active navigation item
				NavigationViewInterface.TNavigationViewServices.NavigationView.ActiveItem = FModel.GetAuditFormMd().ItemMd;
				// A null option set counts as editable.
				Boolean IsReadOnly = (FOptions != null && FOptions.ReadOnly) ? true : false;
				// Locking runs after InitGui and after the parent is set, so the GUI's controls
				// already exist and get locked.
				ViewUtils.TViewUtils.SetViewLocked(IsReadOnly, this);
			}
			else
				throw new Exception("Internal error: Gui not registered for " + TMd.ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(FModel.GetAuditFormMd()) as TAuditFormMd.gb));
		}
		void IMEPView.ViewOpen() { ViewOpen(); }


		/// <summary>Closes the view that is referenced</summary>
		/// <param name="ModalViewResult">The result of the modal view eg. that interface should be reset</param>
		internal void ViewClose(TViewResult ModalViewResult)
		{
			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{77CDA852-1012-449B-8D84-1915CB21D675}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditMvView.ViewClose START");
			// Stays "ERROR" if DoneGui or the free throws, so the END log line shows the failure,
			// while the exception itself still propagates.
			string LStatus = "ERROR";
			try
			{
				if (FGui != null)
				{
					((IAuditViewGui)FGui).DoneGui();
					// FreeAndNil works on the temporary, and FGui is read back from it, so FGui
					// ends up null. A second ViewClose then skips this block.
					object LtempFGui = FGui; Borland.Vcl.Units.SysUtils.FreeAndNil(ref LtempFGui); FGui = LtempFGui as TFrame;
				}

				LStatus = "OK";
			}
			finally
			{
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{40813F16-1FCE-45BE-A3AE-C300A6281CA5}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditMvView.ViewClose END [" + LStatus + "]");
			}
		}
		void IMEPView.ViewClose(TViewResult ModalViewResult) { ViewClose(ModalViewResult); }


		/// <summary>Save all data to the viewed Model</summary>
		internal void SaveDataToModel()
		{
		}
		void IMEPView.SaveDataToModel() { SaveDataToModel(); }
		#endregion

		#region IMEPModelNotification implementation

		/// <summary>The Model uses this method to notify others (it self included)</summary>
		internal void ModelNotification(object Sender, int Command, object Value)
		{

		}
		void IMEPModelNotification.ModelNotification(object Sender, int Command, object Value) { ModelNotification(Sender, Command, Value); }
		#endregion

		#region IMEPView.AddObserver and IMEPView.RemoveObserver implementation

		/// <summary>Add an Observer for this view</summary>
		internal void AddObserver(IMEPViewObserver Observer) => FViewObserverList.Add(Observer);
		void IMEPView.AddObserver(IMEPViewObserver Observer) { AddObserver(Observer); }


		/// <summary>Remove an Observer for this view</summary>
		internal void RemoveObserver(IMEPViewObserver Observer) => FViewObserverList.Remove(Observer);
		void IMEPView.RemoveObserver(IMEPViewObserver Observer) { RemoveObserver(Observer); }
		#endregion

		/// <summary>Returns this view as the object reference</summary>
		public void FreeInterface(out object ObjectReference)
		{
			ObjectReference = this;
		}

		public TAuditMvView(Component AOwner) : base(AOwner)
		{
			FViewObserverList = new TInterfaceList();
			FModel = null;
			FGui = null;
		}

		public override void Destroy()
		{
			// Guards against running the teardown twice. Disposed_ is set only after base.Destroy
			// has finished.
			if (!Disposed_) { 
              // Releases the model through SetModel, which also tells the base about the release.
              SetModel(null, null);
              FViewObserverList.Free();
              base.Destroy(); 
              Disposed_ = true; 
            }
		}


		/// <summary>Reference to the inner view (Gui)</summary>
		[Browsable(false)]
		public TFrame Gui => FGui;


		/// <summary>Registers a standalone GUI</summary>
		public static void RegisterGUI([TAliasType(typeof(TFrame.__nfdc455896f880c51fe8dffc6))] TFrame.__nfdc455896f880c51fe8dffc6 GuiType, TAuditFormMd.gb AnyAuditFormMd)
		{
			// The registry is static and created lazily, so registering does not depend on any
			// view existing yet.
			if (FRegisterdGUIs == null) { FRegisterdGUIs = new TObjectList(); }
			// Duplicates are not rejected. Lookups return the first matching entry in registration
			// order.
			FRegisterdGUIs.Add(new TViewGui(GuiType, AnyAuditFormMd));
		}


		/// <summary>Locates the registered formMd for the Registered GUI's</summary>
		public static TAuditFormMd.gb GetFormMdType([In] string FormMdTypeStr)
		{
			TViewGui Gui;
			int i;
			int stop;

			TAuditFormMd.gb result = null;

			if (FRegisterdGUIs != null)
			{
				for (i = 0, stop = FRegisterdGUIs.Count - 1; i <= stop; i++)
				{
					Gui = FRegisterdGUIs[i] as TViewGui;

					string str;
					str = TMd.ClassName(Gui.FAnyAuditFormMd);

					// Exact ordinal match on the class name, so case and culture have no effect.
					// An unknown name gives null.
					if (string.CompareOrdinal(FormMdTypeStr, str) == 0)
					{
						result = Gui.FAnyAuditFormMd;
						break;
					}
				}
			}

			return result;
		}


		/// <summary>Locates AN ACTUAL GUI to the supplied TFormMd is registered</summary>
		[return: TAliasType(typeof(TFrame.__nfdc455896f880c51fe8dffc6))]
		public static TFrame.__nfdc455896f880c51fe8dffc6 GetRegisteredGUI(TAuditFormMd FormMd)
		{
			TViewGui Gui;
			int i;
			int stop;

			TFrame.__nfdc455896f880c51fe8dffc6 result = null;

			for (i = 0, stop = FRegisterdGUIs.Count - 1; i <= stop; i++)
			{
				Gui = FRegisterdGUIs[i] as TViewGui;

				// Matches by instance type. A form of a subclass matches a registration for its
				// base class, and the earliest matching registration wins, so register more
				// specific types first.
				if (Gui.FAnyAuditFormMd.InstanceType.IsInstanceOfType(FormMd))
				{
					result = Gui.FGuiType;
					break;
				}
			}

			return result;
		}
	}
}
#endregion
#region Unit AuditMvModelUnit

namespace AuditMvModelUnit
{
	using AuditFormMdUnit;
	using DataModelTypes;
	using MvModelUnit;
	using CYVEVIAModelUnit;
	using System.ComponentModel;

	[TUnitName("AuditMvModelUnit")]
	public partial class TAuditMvModel : TMEPModel
	{
		#region Class instance fields


		/// <summary>Reference to the StorageUnit</summary>
		internal int FStorageUnitId;	// TStorageUnitId;

		/// <summary>Reference to the MvFormAddress</summary>
		internal string FMvFormAddress;

		#endregion
		/// <summary>
		/// The storage unit is looked up in the constructor, so its id must already be in
		/// AuditStorageUnitList.
		/// </summary>
		public TAuditMvModel([TStorageUnitId] int StorageUnitId, string MvFormAddress) : base(AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(StorageUnitId).AuditManager)
		{

			FStorageUnitId = StorageUnitId;
			FMvFormAddress = MvFormAddress;
		}
		public TAuditFormMd GetAuditFormMd()
		{
			TMd LFormMd;
			AuditStorageUnit.TAuditStorageUnit LauditStorageUnit;

			TAuditFormMd result = null;
			LauditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(FStorageUnitId);
			// Resolved on every call rather than cached. The result is null when the address is
			// missing or does not point to a TAuditFormMd.
			LFormMd = LauditStorageUnit.AuditManager.ModelManager.GetModelWithAddress(FMvFormAddress);
			if (LFormMd is TAuditFormMd)
			{
				result = (TAuditFormMd)(LFormMd);
			}
			return result;
		}


		/// <summary>Determines if the combination of FStorageUnitId and FMvFormAddress </summary>
		/// <summary>are equal with StorageUnitId and MvFormAddress</summary>
		public bool IsEqual([TStorageUnitId] int StorageUnitId, string MvFormAddress)
		{
			int result;
			// Both the id and an ordinal (case-sensitive) address must match.
			if (FStorageUnitId != StorageUnitId || string.CompareOrdinal(FMvFormAddress, MvFormAddress) != 0) { result = 0; } else { result = 1; };
			return result != 0;
		}


		/// <summary>Reference to the StorageUnit</summary>
		[TStorageUnitId]
		[Browsable(false)]
		public int StorageUnitId
		{
			[return: TStorageUnitId]
			get => FStorageUnitId;
		}


		/// <summary>Reference to the MvFormAddress</summary>
		[Browsable(false)]
		public string MvFormAddress => FMvFormAddress;
	}
}
#endregion
#region Unit AuditMvViewUnit

namespace AuditMvViewUnit
{
	using AuditFormMdUnit;
	using System.ComponentModel;

	[TUnitName("AuditMvViewUnit")]
	public partial class TAuditMvViewOptions
	{
		/// <summary>Reference to the ReadOnly state</summary>
		internal bool FReadOnly;
		public TAuditMvViewOptions(bool ReadOnly) => FReadOnly = ReadOnly;


		/// <summary>Setting the GUIs ReadOnly to the specified value</summary>
		public void SetReadOnly([In] bool Value) => FReadOnly = Value;


		/// <summary>Reference to the ReadOnly state</summary>
		[Browsable(false)]
		public bool ReadOnly
		{
			get => FReadOnly; 
			[param: In]
			set => SetReadOnly(value);
		}
	}
}

namespace AuditMvViewUnit
{
	using AuditFormMdUnit;
	using System.ComponentModel;

	internal partial class TViewGui
	{
		public TViewGui([TAliasType(typeof(TFrame.__nfdc455896f880c51fe8dffc6))] TFrame.__nfdc455896f880c51fe8dffc6 GuiType, TAuditFormMd.gb AnyAuditFormMd)
		{
			FGuiType = GuiType;
			FAnyAuditFormMd = AnyAuditFormMd;
		}


		/// <summary>Reference to the GuiType</summary>
		[TAliasType(typeof(TFrame.__nfdc455896f880c51fe8dffc6))]
		[Browsable(false)]
		public TFrame.__nfdc455896f880c51fe8dffc6 GuiType
		{
			[return: TAliasType(typeof(TFrame.__nfdc455896f880c51fe8dffc6))]
			get => FGuiType;
		}


		/// <summary>Reference to the DTFormMD</summary>
		[Browsable(false)]
		public TAuditFormMd.gb AnyAuditFormMd => FAnyAuditFormMd;
	}
}
#endregion
#region Unit NavigationViewInterface

namespace NavigationViewInterface
{
	using DataModelTypes;
	using MvModelUnit;

	[TUnitName("NavigationViewInterface")]
	public partial class TNavigationViewServices
	{
		/// <summary>A generalized class to access ones set abstracted Navigation view</summary>
		internal static INavigationView FNavigationView;


		/// <summary>Event handler for NavigationViewEvent</summary>
		public static TNotifyNavigationViewEvent NotifyNavigationViewEventHandler;


		/// <summary>The initialization procedure for NavigationViewServices</summary>
		public static void Init()
		{
			FNavigationView = null;
			NotifyNavigationViewEventHandler = null;
		}


		/// <summary>Sets a generalized presentation of the current navigation.</summary>
		/// <summary>The NotifyNavigationViewEvent Will be invoked if the value is changed</summary>
		public static void SetNavigationView([In] INavigationView Value)
		{
			// Assigning the same reference again does not notify. Any real change, including to
			// null, raises nveInterfaceChanged with a null argument.
			if (FNavigationView != Value)
			{
				FNavigationView = Value;
				if (NotifyNavigationViewEventHandler != null) { NotifyNavigationViewEventHandler(TNavigationViewEvent.nveInterfaceChanged, null)
				; }
			}
		}


		/// <summary>A generalized class to access ones set abstracted Navigation view</summary>
		[Browsable(false)]
		public static INavigationView NavigationView
		{
			get => FNavigationView; 
			[param: In]
			set => SetNavigationView(value);
		}
	}
}
#endregion
#region Unit ViewUtils

namespace ViewUtils
{
	using AuditMvViewUnit;
	using DataModelTypes;

	struct TLockState
	{
		internal bool Lock;
		internal ILockView LockView;
	}

	[TUnitName("ViewUtils")]
	public partial class TViewUtils
	{
		public static void CloseAllViews()
		{
			if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager != null)
			{
				// Closes with vrOK regardless of what the open view holds, unlike CloseWp and
				// CloseDgd.
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.CloseView(TViewResult.vrOK);
			}
		}


		public static void CloseWp()
		{
			// Closes the current view only when its model is a word processor model. Otherwise the
			// view is left open.
			if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.GetModel() != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.GetModel() is WordProcessorModelUnit.TWordProcessorModel)
			{
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.CloseView(TViewResult.vrOK);
			}
		}
		public static void CloseDgd()
		{
			// Same pattern as CloseWp, but only for a document generator model.
			if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.GetModel() != null && AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.GetModel() is DocumentGeneratorModelUnit.TDocumentGeneratorModel)
			{
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.CloseView(TViewResult.vrOK);
			}
		}


		public static void SetViewLocked([In] bool Lock, IMEPView View)
		{
			// Carries the lock flag and the optional ILockView down the recursion, so one struct
			// is passed by ref instead of two arguments.
			TLockState Ga = default(TLockState);

			Ga.Lock = Lock;

			// Unlocking is never done here. With Lock false, or with a null View, nothing is
			// touched, so controls that were locked before stay locked.
			if (Ga.Lock && View != null)
			{
				Ga.LockView = (object)(View as TControl) as ILockView;

				// If the view itself does not implement ILockView, its inner Gui may, and it then
				// gets the LockControl and AfterLock calls.
				if (Ga.LockView == null && View is TAuditMvView)
				{
					if ((View as TAuditMvView).Gui is ILockView) { Ga.LockView = (ILockView)(object)(View as TAuditMvView).Gui; } else { Ga.LockView = null; }
				}

				// The cast assumes every IMEPView passed in is a TControl; any other
				// implementation throws here.
				LockAllComponents(ref Ga, (TControl)View);

				// AfterLock runs once, after the whole tree has been processed.
				if (Ga.LockView != null) 
					Ga.LockView.AfterLock();
			}
		}
		public TViewUtils() {}


		/// <summary>Lock all controls recursivley using LockControl</summary>
		private static void LockAllComponents([In] ref TLockState Stack, TControl AParent)
		{
			int i;
			int stop;
			bool DoLock;

			DoLock = false;
			// Only the first six entries of g.ExcludeControls are checked. A control matching one
			// of them is left as it is, but its children are still visited below.
			for (i = 0; i <= 5; i++)
			{
				if (g.ExcludeControls[i].InstanceType.IsInstanceOfType(AParent)) { DoLock = true; break; }
			}
			if (!DoLock)
			{
				// Grids and endless grids only lose editing (and fill-on-resize), so they stay
				// scrollable. A list box is kept enabled. Any other control goes to LockView
				// first, and is changed only when there is no LockView or LockControl returns
				// true.
				if (AParent is TDrawGrid) { (AParent as TDrawGrid).Options = (AParent as TDrawGrid).Options
				& ~(Borland.Vcl.TGridOptions.goEditing); } else if (AParent is MvEndlessControlUnit.TMvEndless) { (AParent as MvEndlessControlUnit.TMvEndless).Options = (AParent as MvEndlessControlUnit.TMvEndless).Options & ~(Borland.Vcl.TGridOptions.goEditing); (AParent as MvEndlessControlUnit.TMvEndless).EndlessOptions = (AParent as MvEndlessControlUnit.TMvEndless).EndlessOptions & ~(MvEndlessControlUnit.TEndlessOptionsSet.clFillOnResize); } else if (AParent is TListBox) { (AParent as TListBox).Enabled = true; } else if (Stack.LockView == null || Stack.LockView.LockControl(AParent, Stack.Lock)) { if (Borland.Vcl.Units.TypInfo.GetPropInfo(AParent, "ReadOnly", default(Borland.Vcl.TTypeKinds)) != null) { Borland.Vcl.Units.TypInfo.SetOrdProp(AParent, "ReadOnly", Stack.Lock ? 1 : 0); } else { AParent.Enabled = !Stack.Lock; } }
			}
			if (AParent is TWinControl)
			{
				for (i = 0, stop = (AParent as TWinControl).ControlCount - 1; i <= stop
				; i++)
				{
					// Recursion covers the whole control tree under the view. It runs even for
					// excluded controls, so their children are still locked.
					LockAllComponents(ref Stack, (AParent as TWinControl).get_Controls(i));
				}
			}
		}
	}
}
#endregion
