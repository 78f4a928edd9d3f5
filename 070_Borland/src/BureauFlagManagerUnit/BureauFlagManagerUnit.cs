using System;
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Registry;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using EventObserverUnit;
using NjConstUnit;
using CYVEVIASettingsUnit;
using CommandLineParametersUnit;
using ScreenCursorStackUnit;
using NJServerConnectionStrings;
using Borland.Vcl.Db;
using tiTigerConnectionUnit;
namespace BureauFlagManagerUnit
{
#if OBSERVER_EVENT_REPEAT // repeat of the event types in ValidateFilesFormUnit/Units/ValidateFilesFormUnit.cs (the delegates the callers use)
	public class TBooleanObserverEvent : ProcBase
	{
		public /* event */ RefProc ObserverEvent = null;
	}
	public class TGetIsBureauConnectedEvent : FuncBase
	{
		public /* event */ RefFunc ObserverEvent = null;
		/// <summary>
		/// The result comes from ExecuteFuncAsBoolean on the assigned handler; aSender is passed
		/// through unchanged.
		/// </summary>
		public bool ExecuteObserverEvent(System.Object aSender) 
		{
			bool result = false;
			result = ExecuteFuncAsBoolean(ObserverEvent, aSender);
			return result;
		}
	}
	public class TGetIsBureauUsedEvent : FuncBase
	{
		public /* event */ RefFunc ObserverEvent = null;
		public bool ExecuteObserverEvent(System.Object Sender) 
		{
			bool result = false;
			result = ExecuteFuncAsBoolean(ObserverEvent, Sender);
			return result;
		}
	}
#endif
	
	public partial class TBureauFlagManager : TObject
	{
	}
}
namespace BureauFlagManagerUnit.Units
{
	public sealed class BureauFlagManagerUnit
	{
		static BureauFlagManagerUnit()
		{
			Initialization();
		}
		public static void Finalization()
		{
			// FreeAndNil takes a ref object, so the field is copied into a local, freed, and the
			// now-null local is written back.
			object instance = TBureauFlagManager.FInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
			TBureauFlagManager.FInstance = instance as TBureauFlagManager;
		}
		public static void Initialization()
		{
			// The static constructor calls this, so the single shared instance exists before any
			// member of this holder class is first used.
			TBureauFlagManager.FInstance = new TBureauFlagManager();
		}
	}
}
