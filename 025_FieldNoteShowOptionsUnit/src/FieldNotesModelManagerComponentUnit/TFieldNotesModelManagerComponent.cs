/*
 * Component front for the field-notes model manager. The owner constructor registers
 * TFieldNotesModelManager as the manager class for the base component to create.
 * GetCurrentModelManager casts the base result to that type, and ShowAllFieldNotes and NewYear
 * forward to it. When the manager is initialized with settings, the assigned DefaultSettings
 * component gets those settings through UpdateSettings.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Classes;
using Borland.Vcl.Dialogs;
using CYVEVIAMessagesUnit;
using TorvaVio;
using RalvoTo;
using FieldNoteListListUnit;
using FieldNotesModelManagerUnit;
using FieldNoteUnit;
using FieldNotesModelManagerSettingsComponentUnit;
using FieldNotesModelManagerSettingsUnit;
using FieldNotesTypes;

namespace FieldNotesModelManagerComponentUnit
{
	[TUnitNameAttribute("FieldNotesModelManagerComponentUnit")]
	public partial class TFieldNotesModelManagerComponent : TMEPModelManagerComponent
	{
		protected internal override void InitModelManager(object Settings)
		{
			base.InitModelManager(Settings);
			// Both checks must pass: settings of any other type, or no DefaultSettings component,
			// leave the defaults untouched.
			if(Settings is TFieldNotesModelManagerSettings && FDefaultSettings != null)
				FDefaultSettings.UpdateSettings((TFieldNotesModelManagerSettings)(Settings));
		}
		
		public TFieldNotesModelManagerComponent(Component AOwner) : base(AOwner)
		{
			FModelManagerClass = typeof(TFieldNotesModelManager);
		}
		
		public TFieldNotesModelManagerComponent()
		{
		}
		
		// Liefert den aktuellen Modelmanager zurück
		public TFieldNotesModelManager GetCurrentModelManager()
		{
			var result = default(TFieldNotesModelManager);
			
			// The cast throws if the base returns a manager of another type; a null result passes
			// through as null.
			result = (TFieldNotesModelManager)(base.GetCurrentModelManager(true));
			return result;
		}
		
		
		public void ShowAllFieldNotes(TTransferType aTransferType = TTransferType.ttTransfer)
		{
			// Any exception or a null manager from GetCurrentModelManager reaches the caller
			// unchanged.
			GetCurrentModelManager().ShowAllFieldNotes(aTransferType);
		}
		
		public void NewYear()
		{
			GetCurrentModelManager().NewYear();
		}
		
		[Browsable(true)]
		public TFieldNotesModelManagerSettingsComponent DefaultSettings
		{
			get
			{
				var result = default(TFieldNotesModelManagerSettingsComponent);
				result = FDefaultSettings;
				return result;
			}
			
			set
			{
				FDefaultSettings = value;
			}
		}
	}
}
