/*
 * Declares the callback types through which a file storage component reports open and save steps.
 * Through them handlers can replace file names, set Cancel flags, or inspect metadata and read
 * managers. A Finalization frees TFileStorageEventManager.FInstance when one exists. The static
 * constructor forces the listed units' class constructors, passes Finalization to the System unit
 * wrapped in a _FinalizeHandler, then calls the empty Initialization. Several delegates take ref
 * parameters. With more than one handler attached, each handler sees the value the previous one
 * left, and the caller gets the last handler's return value.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace FileStorageUnit {
	[TUnitName("FileStorageUnit")]
	public delegate void TFileStorageEvent (TFileStorageEventType EventType, Object Value);
	[TUnitName("FileStorageUnit")]
	public enum TFileStorageEventType: byte {
		fsetOpen, fsetSave
	}
	/// <summary>
	/// FileName is passed by reference, so a handler can replace the name the caller sees
	/// afterwards. SaveAs tells the handler which kind of save was requested.
	/// </summary>
	[TUnitName("FileStorageUnit")]
	public delegate bool TOnInitFileNameEvent (Object Sender, ref string FileName, bool SaveAs);
	[TUnitName("FileStorageUnit")]
	public delegate void TOnInitMetaDataEvent (Object Sender, StorageTypes.TStorageMetaData MetaData);
	/// <summary>
	/// Has the same parameter list as IMetaDataUtils.KeepOldValues. Likewise, TOnValidateEvent,
	/// TOnPreReadEvent and TOnPostReadEvent match Validate, PreRead and PostRead.
	/// </summary>
	[TUnitName("FileStorageUnit")]
	public delegate void TOnKeepOldValuesEvent (StorageTypes.TStorageMetaData OldMetaData, StorageTypes.TStorageMetaData NewMetaData);
	[TUnitName("FileStorageUnit")]
	public delegate bool TOnOkToOverwriteEvent (Object Sender, string FileName, bool SaveAs);
	[TUnitName("FileStorageUnit")]
	public delegate bool TOnOkToWriteEvent (Object Sender);
	[TUnitName("FileStorageUnit")]
	public delegate void TOnPostOpenEvent (Object Sender, string FileName, StorageTypes.TStorageMetaData MetaData);
	[TUnitName("FileStorageUnit")]
	public delegate bool TOnPostPathEvent (Object Sender, ref string FileName, bool Reading);
	[TUnitName("FileStorageUnit")]
	public delegate void TOnPostReadEvent (StorageTypes.IReadManager aReadManager, Object aInfo, bool ReadingOk);
	[TUnitName("FileStorageUnit")]
	public delegate void TOnPreOpenEvent (Object Sender, string FileName, ref bool Cancel);
	/// <summary>
	/// FileName and Cancel are both by reference, so a handler can give the caller a different name
	/// and set Cancel in the same call.
	/// </summary>
	[TUnitName("FileStorageUnit")]
	public delegate void TOnPrePostSaveEvent (Object Sender, ref string FileName, ref bool Cancel, bool SaveAs);
	[TUnitName("FileStorageUnit")]
	public delegate void TOnPreReadEvent (StorageTypes.IReadManager ReadManager, Object Info);
	/// <summary>
	/// Two values come back by reference alongside a bool return, so the composed name, ResultOk
	/// and the handler's own answer reach the caller separately.
	/// </summary>
	[TUnitName("FileStorageUnit")]
	public delegate bool TOnUseExtPathComposeEvent (Object Sender, ref string FileName, ref bool ResultOk);
	[TUnitName("FileStorageUnit")]
	public delegate void TOnValidateEvent (StorageTypes.TStorageMetaData MetaData, bool Reading);
	namespace Units {
		public sealed class FileStorageUnit {
			private sealed class TypeReferences {
				private TOnOkToWriteEvent TOnOkToWriteEvent = null;
				private TOnInitFileNameEvent TOnInitFileNameEvent = null;
				private TOnInitMetaDataEvent TOnInitMetaDataEvent = null;
				private TOnPrePostSaveEvent TOnPrePostSaveEvent = null;
				private TOnValidateEvent TOnValidateEvent = null;
				private TOnPreReadEvent TOnPreReadEvent = null;
				private TOnPostReadEvent TOnPostReadEvent = null;
				private TOnUseExtPathComposeEvent TOnUseExtPathComposeEvent = null;
				private TOnPostPathEvent TOnPostPathEvent = null;
				private TOnKeepOldValuesEvent TOnKeepOldValuesEvent = null;
				private TOnOkToOverwriteEvent TOnOkToOverwriteEvent = null;
				private TOnPreOpenEvent TOnPreOpenEvent = null;
				private TOnPostOpenEvent TOnPostOpenEvent = null;
				private TFileStorageOptions TFileStorageOptions = null;
				private TFileStorageEventType TFileStorageEventType;
				private TFileStorageEvent TFileStorageEvent = null;
				private TFileStorageEventManager TFileStorageEventManager = null;
				private TFileStorage TFileStorage = null;
			}
			public static void Finalization() {
				// The null check lets Finalization run without error when no manager instance was
				// ever created.
				if (TFileStorageEventManager.FInstance != null) {
					TFileStorageEventManager.FInstance.Free();
				}
			}
			public static void Initialization() {
			}
			static FileStorageUnit() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiMruListUnit.Units.DelphiMruListUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);}
				// Finalization is handed over before Initialization runs.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
				Initialization();
			}
		}
	}
}
