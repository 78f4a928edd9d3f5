/*
 * Ties the file-based import types into the Delphi unit and class-record scheme. The unit's static
 * constructor forces the class constructors of the units it uses, in the listed order, and then
 * runs its empty Initialization. For TFileImportManager and TFileImportForm it adds class records
 * that point their parent link at the RenviMex base records and override the base Create methods.
 * Code that calls Create through a base-typed record therefore builds the file variant. For the
 * manager, this replaces the base Create, which returns null, with a real instance.
 */
using Borland.Delphi;
using System;
using Borland.Vcl;
namespace FileImportFormUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;


	/// <summary>
	/// Unit class for the file-based import. It depends on RenviMex, so the base form and manager
	/// are set up before the file variants.
	/// </summary>
	public sealed class FileImportFormUnit
	{
		private static class __Definitions
		{
			private static TFileImportManager TFileImportManager;
			private static TFileImportForm TFileImportForm;
		}
		/// <summary>
		/// Public static form reference. Like any static reference field, it starts as null.
		/// </summary>
		public static TFileImportForm FileImportForm;

		/// <summary>
		/// RenviMex is started before ActnList and the other controls, so base classes are ready
		/// before their subclasses. BrilaLio is started last so the message keys are available.
		/// </summary>
		static FileImportFormUnit()
		{
			// The type being initialized asks for its own class constructor here. The call returns
			// without running this constructor a second time.
			RuntimeHelpers.RunClassConstructor(typeof(FileImportFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
			// Both manager units are set up here because the manager record's Create takes an
			// IAccountsManager and a TFinancialYearsManager from them.
			RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BrilaLio.Units.BrilaLio).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}

namespace FileImportFormUnit
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using RenviMex;

	[TUnitName("FileImportFormUnit")]
	public partial class TFileImportManager : TCyveviaImportManager
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class __ClassType : TCyveviaImportManager.__ClassType
		{
			/// <summary>
			/// The parent link points to the base manager's class record, so inherited class
			/// lookups resolve through TCyveviaImportManager.
			/// </summary>
			public __ClassType()
			{
				// Type handle of the instances this record builds.
				FInstanceTypeHandle = typeof(TFileImportManager).TypeHandle;
				FClassParent = TCyveviaImportManager.__ClassType.__Instance;
			}

			static __ClassType()
			{
				// Creates the single record, then forces TFileImportManager's own static
				// constructor. That way the class's static setup has run by the time any member of
				// this record is used.
				__Instance = new TFileImportManager.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TFileImportManager).TypeHandle);
			}

			/// <summary>
			/// Calling Create through a base-typed reference to this record yields a new
			/// TFileImportManager built from the two managers, not the base version's null. Both
			/// arguments are passed on unchanged.
			/// </summary>
			public override object Create(AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager, FinancialYearsManagerUnit.TFinancialYearsManager AFinancialYearsManager)
			{
				return new TFileImportManager(AAccountsManager, AFinancialYearsManager);
			}
		}
	}

	[TUnitName("FileImportFormUnit")]
	public partial class TFileImportForm : TCyveviaImportForm
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class __ClassType : TCyveviaImportForm.__ClassType
		{
			public __ClassType()
			{
				FInstanceTypeHandle = typeof(TFileImportForm).TypeHandle;
				// Links to TCyveviaImportForm's record, so class lookups the file form does not
				// define resolve through the base import form.
				FClassParent = TCyveviaImportForm.__ClassType.__Instance;
			}

			static __ClassType()
			{
				__Instance = new TFileImportForm.__ClassType();
				// Forces TFileImportForm's own static constructor after the record exists, in the
				// same order as the manager record above.
				RuntimeHelpers.RunClassConstructor(typeof(TFileImportForm).TypeHandle);
			}

			/// <summary>
			/// Overrides the base form record's Create. A form built from a TCyveviaImportManager
			/// through this record is therefore a TFileImportForm.
			/// </summary>
			public override object Create(TCyveviaImportManager AManager)
			{
				return new TFileImportForm(AManager);
			}

			/// <summary>
			/// Dummy defaults to 0 and AFormShowMode to the enum's default value. The show mode is
			/// cast to the parameter type the TFileImportForm constructor takes; owner and Dummy
			/// are passed through unchanged.
			/// </summary>
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.TFormShowMode))] TCustomForm.TFormShowMode AFormShowMode)
			{
				return new TFileImportForm(AOwner, Dummy, (TCustomForm.__n0be0df517a220723ab663310)AFormShowMode);
			}
		}
	}
}
