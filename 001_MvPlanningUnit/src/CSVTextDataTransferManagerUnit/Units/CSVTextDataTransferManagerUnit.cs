/*
 * Makes sure a long list of VCL, dialog, XML, storage, audit and navigation units have run their
 * type initializers, in the listed order, before anything in this unit's class is used. It then
 * calls the empty Initialize hook. RunClassConstructor runs a type's static constructor at most
 * once, so any unit already set up elsewhere returns at once. The private TypeReferences class
 * names the two types of this unit, TCombinedDataItem and TCSVTextDataTransferManager.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CyveviaSystemTypes;
using AuditAppUnit;
using StdDialogUnit.Units;
using StdDialogUnit;
namespace CSVTextDataTransferManagerUnit.Units { //file: AuditExport/CSVTextDataTransferManagerUnit.pas
	/// <summary>
	/// <para>new</para>
	/// </summary>
	public sealed class CSVTextDataTransferManagerUnit { //CSVTextDataTransferManagerUnit
		/// <summary>
		/// If any listed initializer throws, RunClassConstructor raises a
		/// TypeInitializationException and this constructor fails with it. After that, every later
		/// use of this class throws too, while the entries run before the failing one stay
		/// initialized.
		/// </summary>
		static CSVTextDataTransferManagerUnit() { //CSVTextDataTransferManagerUnit
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			// CyveviaSystemTypes and StdDialogUnit run before the Forms unit here. That order differs
			// from the other units, so keep it as it stands when adding entries.
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdDialogUnit.Units.StdDialogUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			// Each call finishes the named type's initializer before the next line starts. Moving
			// an entry therefore changes which units are already set up when it runs.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SeparatedStringList.Units.SeparatedStringList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
			// Initialize runs last, after every listed unit is ready. It is empty, so any setup
			// added to it can count on all of them.
			Initialize();
		}
		
		public static void Initialize() { //CSVTextDataTransferManagerUnit
		}
		
		#region CSVTextDataTransferManagerUnit
		private static class TypeReferences { //CSVTextDataTransferManagerUnit
			private static TCombinedDataItem TCombinedDataItem;
			private static TCSVTextDataTransferManager TCSVTextDataTransferManager;
		}
		#endregion CSVTextDataTransferManagerUnit
	} //CSVTextDataTransferManagerUnit
} //file: .
