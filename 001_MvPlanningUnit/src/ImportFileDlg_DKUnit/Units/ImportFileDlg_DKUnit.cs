/*
 * Runs the type initializers of the System unit and the VCL form units, including ExtCtrls, then a
 * settings unit. Last it calls the empty Initialize hook, and all of this happens before the first
 * use of this unit's class. The TypeReferences class names TImportFrom and TImportFromDlg_DKForm.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace ImportFileDlg_DKUnit.Units { //file: AuditImport/ImportFileDlg_DKUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class ImportFileDlg_DKUnit { //ImportFileDlg_DKUnit
		/// <summary>
		/// Up to StdCtrls the order matches the form unit list, with ExtCtrls added after it. If an
		/// initializer throws, this constructor throws TypeInitializationException and the class
		/// cannot be used afterwards.
		/// </summary>
		static ImportFileDlg_DKUnit() { //ImportFileDlg_DKUnit
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// CYVEVIASettingsUnit comes last, after all the VCL units it may rely on have been set up.
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			Initialize();
		}
		
		public static void Initialize() { //ImportFileDlg_DKUnit
		}
		
		#region ImportFileDlg_DKUnit
		/// <summary>
		/// Both fields are typed references to this unit's types and keep their null defaults.
		/// </summary>
		private static class TypeReferences { //ImportFileDlg_DKUnit
			private static TImportFrom TImportFrom;
			private static TImportFromDlg_DKForm TImportFromDlg_DKForm;
		}
		#endregion ImportFileDlg_DKUnit
	} //ImportFileDlg_DKUnit
} //file: .
