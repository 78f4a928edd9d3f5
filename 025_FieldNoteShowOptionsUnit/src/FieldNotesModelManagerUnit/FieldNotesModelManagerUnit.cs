/*
 * Creates and runs the field-notes model manager. The creator class is a factory that returns a
 * new TFieldNotesModelManager. Each manager builds its own settings object in the constructor and
 * releases it in Dispose. During Init it passes that object to the initializator after the base
 * setup. GetAllFieldNotes walks every model manager in StorageUnit and lets each one that supports
 * IFieldNotesProvider append its field note lists to a fresh list of lists. ShowAllFieldNotes and
 * NewYear each build such a collection, pass it to TFieldNotesManager, and free it in a finally
 * block. The caller therefore never keeps the collection beyond one call.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using FieldNotesModelManagerSettingsUnit;
using TorvaVio;
using NorteTo;
using FieldNoteListListUnit;
using FieldNotesManagerUnit;
using FieldNotesTypes;
using FieldNotesProviderUnit;
using DataModelTypes;

namespace FieldNotesModelManagerUnit
{
	internal partial class TFieldNotesModelManagerCreator : IMEPModelManagerCreator
	{
		internal IMEPModelManager CreateModelManager()
		{
			var result = default(IMEPModelManager);
			IMEPModelManager lModelManager;
			
			// A new manager on every call; the caller owns the returned instance.
			lModelManager = new TFieldNotesModelManager();
			
			result = lModelManager;
			return result;
		}
		
		IMEPModelManager IMEPModelManagerCreator.CreateModelManager()
		{
			return this.CreateModelManager();
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self,string Name)
		{
			return TObjectHelper.ClassNameIs(Self,Name);
		}

		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self,TAliasType AClass)
		{
			return TObjectHelper.InheritsFrom(Self,AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self,string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		}

		public static string MethodName(TFieldNotesModelManagerCreator.TFieldNotesModelManagerCreatorClass Self,System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[TUnitNameAttribute("FieldNotesModelManagerUnit")]
	public partial class TFieldNotesModelManager : TMEPModelManager
	{
		internal TFieldNotesModelManagerSettings FSettings;
		
		protected internal override void Init(IMEPModelManagerInitializator ModelManagerInitializator)
		{
			base.Init(ModelManagerInitializator);
			// Runs after the base initialization so the initializator works on this manager's own
			// settings object.
			ModelManagerInitializator.InitModelManager(FSettings);
		}
		
		protected internal override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView)
		{
			var result = default(IMEPView);
			var lView = default(IMEPView);
			
			result = lView;
			return result;
		}
		
		
		public TFieldNotesModelManager( )
		{
			// The settings exist from construction on, so Settings and the print callbacks can be
			// read before Init.
			FSettings = new TFieldNotesModelManagerSettings();
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				// FreeAndNil takes its argument by ref as object, so the field goes through a
				// temporary; assigning back leaves FSettings null.
				object tmpSettings = FSettings;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpSettings);
				FSettings = tmpSettings as TFieldNotesModelManagerSettings;
				
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		// Sammelt die Feldnotizlisten aller Modelmanager
		public TFieldNoteListList GetAllFieldNotes()
		{
			var result = default(TFieldNoteListList);
			int lModelManagerIndex;
			Object lProviderObject;
			IFieldNotesProvider lProvider;
			
			// Starts empty; if no model manager supports IFieldNotesProvider, an empty collection
			// is returned.
			result = new TFieldNoteListList();
			for(lModelManagerIndex = 0;lModelManagerIndex <= StorageUnit.ModelManagersCount - 1;lModelManagerIndex++)
			{
				// Model managers without the provider interface are skipped; each match appends to
				// the same collection in StorageUnit order.
				if(Borland.Vcl.Units.SysUtils.Supports((StorageUnit.get_ModelManagers(lModelManagerIndex)), typeof(IFieldNotesProvider).TypeHandle, out lProviderObject))
				{
					lProvider = (IFieldNotesProvider)(lProviderObject);
					lProvider.AppendFieldNoteLists(result);
				}
			}
			// The caller owns the result and must free it.
			return result;
		}
		
		public void ShowAllFieldNotes(TTransferType aTransferType = TTransferType.ttTransfer)
		{
			TFieldNoteListList lFieldNoteList;
			
			lFieldNoteList = GetAllFieldNotes();
			try
			{
				// Passes the current print callbacks from the settings, which may be unassigned.
				TFieldNotesManager.ShowAllFieldNotes(lFieldNoteList,FSettings.get_OnPrintFieldNote(),FSettings.get_OnPrintFieldNoteHeader());
			}
			finally
			{
				lFieldNoteList.Free();
			}
		}
		
		public void NewYear()
		{
			TFieldNoteListList lFieldNoteList;
			
			lFieldNoteList = GetAllFieldNotes();
			try
			{
				// Frees the collection after the call, as ShowAllFieldNotes does.
				TFieldNotesManager.NewYear(lFieldNoteList);
			}
			finally
			{
				lFieldNoteList.Free();
			}
		}
		
		[Browsable(false)]
		public TFieldNotesModelManagerSettings Settings
		{
			get
			{
				var result = default(TFieldNotesModelManagerSettings);
				result = FSettings;
				return result;
			}
		}
	}
}
