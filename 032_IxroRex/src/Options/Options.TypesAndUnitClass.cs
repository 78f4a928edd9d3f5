/*
 * Holds the option key names and message numbers for the Options unit, and TPath, a byte enum of
 * directory kinds. The class constructor assigns cDefaultFrameLayout, forces the listed VCL and
 * Cyvevia units to initialize, hands Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and runs the empty initialization hook.
 * Finalization frees the TOptions and TPrgOptions instances held in their FInstance fields.
 */
using System.Runtime.CompilerServices;

namespace Options
{
	/// <summary>
	/// TPath is stored in one byte, and its seven members run from 0 to 6 in the order declared.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("Options")]
	public enum TPath : byte {pProgramDir = 0, pStartDir = 1, pClientDir = 2, pRTFDir = 3, pBackupDir = 4, pIniDir = 5, pTempDir = 6};
}
namespace Options.Units
{
	/// <summary>
	/// <para>
	/// Reads the options, sets options and write options
	/// </para>
	/// </summary>
	public sealed class Options 
	{
		public const byte cFileExtMsgNo = 12;
		public const byte cBackupFileExtMsgNo = 13;
		/// <summary>
		/// This is static readonly rather than const, so its value comes from the class constructor
		/// and not from the compiler.
		/// </summary>
		public static readonly string cDefaultFrameLayout;
		public const string cSection = "Options";
		public const string cClientDir = "ClientDir";
		public const string cRTFDir = "RTFDir";
		public const string cBackupDir = "BackupDir";
		public const string cExportPdfDir = "PdfDir";
		public const string cSMTP = "SMTP";
		public const string cAutoOpenFiles = "AutoOpenFiles";
		public const string cUseSafetyCopy = "UseSafetyCopy";
		public const string cUseSMTP = "UseSMTP";
		public const string cSafetyCopyInSameDir = "SafetyCopyInSameDir";
		public const string cUseBufferAtSave = "UseBufferAtSave";
		public const string cNumberOfLastOpenFiles = "NumberOfLastOpenFiles";
		public const string cLastOpenFiles = "LastOpenFiles";
		/// <summary>
		/// The %d placeholder takes an integer when the string is formatted, so 3 gives OpenFile3.
		/// </summary>
		public const string cOpenFile = "OpenFile%d";
		public const string CWpChangedFont = "WpChangedFont";
		public const string cShowTip = "ShowTip";
		public const string cShowStart = "ShowStart";
		public const string cShowInfo = "ShowInfo";
		public const string cFrameLayout = "FrameLayout";
		public const string cUseCaptions = "UseCaptions";
		public const string cOldWpHeight = "OldWpHeight";
		public const string cOldWpWidth = "OldWpWidth";
		public const string cMain = "Main";
		public const string cOrdbokInstalled = "OrdbokInstalled";
		public const string cHelpFileInstalled = "HelpFileInstalled";
		static Options()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Options).TypeHandle);
			// This is assigned before any dependent unit is initialized, so those units already
			// see the value when their constructors run.
			cDefaultFrameLayout = "";
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			// Finalization is passed as a delegate here, after all the dependencies above have
			// been initialized.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
			UnitInitialization();
		}
	  
		public static void Finalization()
		{
			// FreeAndNil takes a ref object, and a field typed TOptions cannot be passed by ref as
			// object. The value is therefore copied into an object local, freed through that
			// local, and cast back, which stores the reset reference in the field.
			object __tmp1 = TOptions.FInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tmp1);
			TOptions.FInstance = (TOptions)__tmp1;
			// The same copy, free and write-back is repeated for the TPrgOptions instance.
			object __tmp2 = TPrgOptions.FInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tmp2);
			TPrgOptions.FInstance = (TPrgOptions)__tmp2;
		}
	  
		public static void UnitInitialization()
		{
		}
		
		private class n
		{
			private TPath TPath;
			private TOptions TOptions;
			private TPrgOptions TPrgOptions;
		}
	}
}
