/*
 * Declares the base import unit: a RegSection constant, a shared form field, and a static
 * constructor. That constructor forces each used unit's class constructor in the listed order,
 * then calls an empty Initialization. The second namespace gives Delphi class records for the
 * import form, the abstract import manager, EExchangeException, four progress-dialog processes and
 * TInteger. Each record stores the type handle of its instances and builds them through virtual
 * Create methods, which subclass records such as TFileImportManager's and TFileImportForm's
 * override. Each record's static constructor creates its single record first, then forces its
 * type's own static constructor.
 */
using Borland.Delphi;
using System;
using Borland.Vcl;
namespace RenviMex.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;

	public sealed class RenviMex
	{
		/// <summary>
		/// Public const, so its text is copied into every caller at compile time, and changing it
		/// means rebuilding those callers.
		/// </summary>
		public const string RegSection = "Import";
		private static class __Definitions
		{
			private static TCyveviaImportManager TCyveviaImportManager;
			private static TCyveviaImportForm TCyveviaImportForm;
			private static EExchangeException EExchangeException;
		}
		/// <summary>
		/// Shared form reference. It is null until some code assigns it.
		/// </summary>
		public static TCyveviaImportForm CyveviaImportForm;
		
		/// <summary>
		/// The order below follows the unit's dependency list, so each dependency is set up before
		/// this unit's Initialization runs. BrilaLio is included so the message keys are available
		/// before any import text is shown.
		/// </summary>
		static RenviMex()
		{
			// Re-entrant request for this type's own class constructor. It returns at once instead
			// of running the body again.
			RuntimeHelpers.RunClassConstructor(typeof(RenviMex).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			// ProgressDialog provides TProcess and TProcesses, the base class and owner type of
			// the four process classes below, so it is set up before them.
			RuntimeHelpers.RunClassConstructor(typeof(ProgressDialog.Units.ProgressDialog).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PreserveAppJournalEntryInfoUnit.Units.PreserveAppJournalEntryInfoUnit).TypeHandle);
			// Together with FinancialYearsManagerUnit above, this unit supplies the two parameter
			// types of the manager record's Create.
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DateUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BrilaLio.Units.BrilaLio).TypeHandle);
			Initialization();
		}

		/// <summary>
		/// Empty body, so repeated calls change nothing.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}

namespace RenviMex
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;

	/// <summary>
	/// LayoutKind.Auto lets the runtime choose the field layout, so this struct has no fixed layout
	/// for passing to native code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TCyveviaImportProcess
	{
		/// <summary>
		/// The only field. Because it is typed as object, it accepts any reference or boxed value.
		/// </summary>
		public object Sender;
	}

	[TUnitName("RenviMex")]
	public partial class TCyveviaImportForm : Borland.Vcl.TForm
	{

		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class __ClassType : Borland.Vcl.TForm.__ClassType
		{
			public __ClassType()
			{
				FInstanceTypeHandle = typeof(TCyveviaImportForm).TypeHandle;
				// Links to TForm's record, so class lookups the import form does not define
				// resolve through TForm.
				FClassParent = Borland.Vcl.TForm.__ClassType.__Instance;
			}

			/// <summary>
			/// Runs once per record type. It builds the single record before forcing
			/// TCyveviaImportForm's own static constructor, and every record here follows this same
			/// order.
			/// </summary>
			static __ClassType()
			{
				__Instance = new TCyveviaImportForm.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TCyveviaImportForm).TypeHandle);
			}

			/// <summary>
			/// Virtual, so a subclass record can return its own form type from the same call, as
			/// TFileImportForm's does. This base version builds a plain TCyveviaImportForm.
			/// </summary>
			public virtual object Create(TCyveviaImportManager AManager)
			{
				return new TCyveviaImportForm(AManager);
			}

			/// <summary>
			/// Owner and Dummy are passed through unchanged and the show mode is cast to the
			/// constructor's parameter type. With the defaults, Dummy is 0 and the mode is the
			/// enum's default value.
			/// </summary>
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.TFormShowMode))] TCustomForm.TFormShowMode AFormShowMode)
			{
				return new TCyveviaImportForm(AOwner, Dummy, (TCustomForm.__n0be0df517a220723ab663310)AFormShowMode);
			}
		}
	}

	[Borland.Delphi.TUnitName("RenviMex")]
	public abstract partial class TCyveviaImportManager : IDisposable
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class __ClassType : Borland.Delphi.TClass
		{
			public __ClassType()
			{
				// Sets no parent link, unlike the form and process records, because this record
				// derives directly from TClass.
				FInstanceTypeHandle = typeof(TCyveviaImportManager).TypeHandle;
			}

			static __ClassType()
			{
				__Instance = new TCyveviaImportManager.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TCyveviaImportManager).TypeHandle);
			}

			/// <summary>
			/// Returns null because the manager class is abstract. A subclass record must override
			/// it, as TFileImportManager's does; otherwise a caller gets null instead of a manager.
			/// </summary>
			public virtual object Create(AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager, FinancialYearsManagerUnit.TFinancialYearsManager AFinancialYearsManager)
			{
				return null;
			}
		}
	}

	[Borland.Delphi.TUnitName("RenviMex")]
	public partial class EExchangeException : System.Exception
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class __ClassType : Borland.Delphi.TClass
		{
			public __ClassType()
			{
				// Like the manager record, this one derives from TClass and sets no parent link.
				FInstanceTypeHandle = typeof(EExchangeException).TypeHandle;
			}

			static __ClassType()
			{
				__Instance = new EExchangeException.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(EExchangeException).TypeHandle);
			}

			/// <summary>
			/// The three Create overloads each call the EExchangeException constructor with the
			/// same parameters. The message and inner exception arrive exactly as given, null
			/// included.
			/// </summary>
			public virtual object Create()
			{
				return new EExchangeException();
			}

			public virtual object Create(string message)
			{
				return new EExchangeException(message);
			}

			public virtual object Create(string message, System.Exception innerException)
			{
				return new EExchangeException(message, innerException);
			}
		}
	}

	internal partial class TAddAccountsProcess : ProgressDialog.TProcess
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class __ClassType : ProgressDialog.TProcess.__ClassType
		{
			public __ClassType()
			{
				FInstanceTypeHandle = typeof(TAddAccountsProcess).TypeHandle;
				// All four process records link to TProcess's record and override its
				// Create(Owner). Each process kind can therefore be built through its own record
				// from a TProcesses owner.
				FClassParent = ProgressDialog.TProcess.__ClassType.__Instance;
			}

			static __ClassType()
			{
				__Instance = new TAddAccountsProcess.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TAddAccountsProcess).TypeHandle);
			}

			public override object Create(ProgressDialog.TProcesses Owner)
			{
				// Owner is passed on unchanged. The other three process records have this same
				// shape and differ only in the class they build.
				return new TAddAccountsProcess(Owner);
			}
		}
	}

	internal partial class TUpdateBalancesProcess : ProgressDialog.TProcess
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class __ClassType : ProgressDialog.TProcess.__ClassType
		{
			public __ClassType()
			{
				FInstanceTypeHandle = typeof(TUpdateBalancesProcess).TypeHandle;
				FClassParent = ProgressDialog.TProcess.__ClassType.__Instance;
			}

			static __ClassType()
			{
				__Instance = new TUpdateBalancesProcess.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TUpdateBalancesProcess).TypeHandle);
			}

			public override object Create(ProgressDialog.TProcesses Owner)
			{
				// Builds a TUpdateBalancesProcess owned by the given TProcesses.
				return new TUpdateBalancesProcess(Owner);
			}
		}
	}

	internal partial class TAddLedgerEntriesProcess : ProgressDialog.TProcess
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class __ClassType : ProgressDialog.TProcess.__ClassType
		{
			public __ClassType()
			{
				FInstanceTypeHandle = typeof(TAddLedgerEntriesProcess).TypeHandle;
				FClassParent = ProgressDialog.TProcess.__ClassType.__Instance;
			}

			static __ClassType()
			{
				__Instance = new TAddLedgerEntriesProcess.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TAddLedgerEntriesProcess).TypeHandle);
			}

			public override object Create(ProgressDialog.TProcesses Owner)
			{
				// Builds a TAddLedgerEntriesProcess owned by the given TProcesses.
				return new TAddLedgerEntriesProcess(Owner);
			}
		}
	}

	internal partial class TAddObjectsProcess : ProgressDialog.TProcess
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class __ClassType : ProgressDialog.TProcess.__ClassType
		{
			public __ClassType()
			{
				FInstanceTypeHandle = typeof(TAddObjectsProcess).TypeHandle;
				FClassParent = ProgressDialog.TProcess.__ClassType.__Instance;
			}

			static __ClassType()
			{
				__Instance = new TAddObjectsProcess.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TAddObjectsProcess).TypeHandle);
			}

			public override object Create(ProgressDialog.TProcesses Owner)
			{
				// Builds a TAddObjectsProcess owned by the given TProcesses.
				return new TAddObjectsProcess(Owner);
			}
		}
	}

	internal partial class TInteger
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class __ClassType : Borland.Delphi.TClass
		{
			public __ClassType()
			{
				// Sets no parent link, because this record derives directly from TClass.
				FInstanceTypeHandle = typeof(TInteger).TypeHandle;
			}

			static __ClassType()
			{
				__Instance = new TInteger.__ClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TInteger).TypeHandle);
			}

			/// <summary>
			/// Builds a new TInteger from the given int. Zero and negative values are passed on as
			/// they are, with no check here.
			/// </summary>
			public virtual object Create(int Value)
			{
				return new TInteger(Value);
			}
		}
	}
}
