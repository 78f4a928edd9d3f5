/*
 * Registers the cash-flow visual row manager as a storage entry and ties six visual row types to
 * their frame types in RowFrameFactoryUnit.TRowFrameFactory. The static constructor forces its
 * dependencies, including every frame unit whose frame type it registers. It then hands
 * Finalization to the System unit and calls Initialization last. Initialization adds the storage
 * entry first and then the six frame pairings. Finalization removes the same six pairings and then
 * the entry. CompareAccountProxies orders two account proxies by their account ids.
 */
using System;
using Borland.Vcl;
using CustomRuntimeVisualRows.Units;
using CustomVisualRows.Units;
using StorageTypes.Units;
using CashFlowRows.Units;
using RowFrameFactoryUnit.Units;
using Borland.Vcl.Units;
using StorageEntryFactoryUnit.Units;
using Borland.Delphi;
using AccountRowModelManagerUnit.Units;
using RowUnit.Units;
using AccountRowManagerTypes.Units;
using AccountUtils.Units;
using RowAccountUnit.Units;
using AccountRowIntervalUnit.Units;
using AccountVisualRows.Units;
using CYVEVIAMessagesUnit.Units;
using CustomDataRows.Units;
using AccountRowManagerStrings.Units;
using DataModelTypes.Units;
using MainAccountListUnit.Units;
using AccountIntervalUnit.Units;
using CashFlowVisualHeaderRowFrameUnit.Units;
using CashFlowVisualHeaderSumRowFrameUnit.Units;
using CashFlowVisualManualEntryRowFrameUnit.Units;
using CashFlowVisualChangeRowFrameUnit.Units;
using CashFlowVisualAccountsRowFrameUnit.Units;
using CashFlowVisualAdditionalRowFrameUnit.Units;
using CashFlowAddRowFormUnit.Units;
using TemplateCashFlowRows.Units;
using DelfTypesUnit.Units;

namespace CashFlowVisualRows.Units
{
		public sealed class CashFlowVisualRows
			{
			static CashFlowVisualRows()
				{
				// Already running on this thread, so this self-call returns without effect.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUtils.Units.AccountUtils).TypeHandle);
				// The six frame units below are started here because Initialization reads frame
				// types from each of them. They must exist before the registrations run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualHeaderRowFrameUnit.Units.CashFlowVisualHeaderRowFrameUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualHeaderSumRowFrameUnit.Units.CashFlowVisualHeaderSumRowFrameUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualManualEntryRowFrameUnit.Units.CashFlowVisualManualEntryRowFrameUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualChangeRowFrameUnit.Units.CashFlowVisualChangeRowFrameUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualAccountsRowFrameUnit.Units.CashFlowVisualAccountsRowFrameUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualAdditionalRowFrameUnit.Units.CashFlowVisualAdditionalRowFrameUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowAddRowFormUnit.Units.CashFlowAddRowFormUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.Units.TemplateCashFlowRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

				// Hands Finalization over before Initialization makes any registration, so the
				// undo step is in place first.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				// Called after every dependency above has been forced, because the registrations
				// need the storage and frame factories and all six frame units.
				Initialization();
				}
			/// <summary>
			/// Has the shape of an object comparison callback: it takes two untyped items and
			/// returns an int. The result is whatever TAccountUtils.CompareAccounts returns for the
			/// two account ids, so the ordering is the one that method defines.
			/// </summary>
			internal static int CompareAccountProxies(System.Object Item1,System.Object Item2)
				{
				RowAccountUnit.TAccountProxy vItem1_;
				RowAccountUnit.TAccountProxy vItem2_;
				// Both items must be TAccountProxy instances. Any other type throws
				// InvalidCastException. A null item passes the cast but then fails when RowAccount
				// is read.
				vItem1_ = ((RowAccountUnit.TAccountProxy)(Item1));
				vItem2_ = ((RowAccountUnit.TAccountProxy)(Item2));
				return AccountUtils.TAccountUtils.CompareAccounts(vItem1_.RowAccount.AccountId,vItem2_.RowAccount.AccountId);
				}
			/// <summary>
			/// Each UnregisterFrame call repeats the first two arguments of a RegisterFrame call in
			/// Initialization. Adding or removing a frame pairing there needs the matching change
			/// here.
			/// </summary>
			public static void Finalization()
				{
				// All six calls pass the same first argument,
				// RowFrameFactoryUnit.TRowFrameFactory.r.oc, as Initialization does.
				RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualHeaderRow.cj.qu);
				RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualHeaderSumRow.cl.qw);
				RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualManualEntryRow.co.qz);
				RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualChangeRow.dt.sc);
				RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualAccountsRow.du.sd);
				RowFrameFactoryUnit.TRowFrameFactory.UnregisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualAdditionalRow.dv.se);
				// Removed after the frames, in the reverse of the order Initialization adds them.
				StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("CashFlowVisualRowManager");
				}
			public static void Initialization()
				{
				// The entry key "CashFlowVisualRowManager" must match the string in Finalization.
				// The reader delegate wraps TCashFlowVisualRowManager.TDataEntry.il.wt.
				StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("CashFlowVisualRowManager",new StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363(TCashFlowVisualRowManager.TDataEntry.il.wt));
				// One pairing each for the header, header-sum, manual-entry, change, accounts and
				// additional visual rows. These are the row types whose names match every
				// CFKindArr entry except "Root". Each pairs a row type value with the value from
				// its frame unit.
				RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualHeaderRow.cj.qu,CashFlowVisualHeaderRowFrameUnit.TCashFlowVisualHeaderRowFrame.ej.ss);
				RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualHeaderSumRow.cl.qw,CashFlowVisualHeaderSumRowFrameUnit.TCashFlowVisualHeaderSumRowFrame.ek.st);
				RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualManualEntryRow.co.qz,CashFlowVisualManualEntryRowFrameUnit.TCashFlowVisualManualEntryRowFrame.el.su);
				RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualChangeRow.dt.sc,CashFlowVisualChangeRowFrameUnit.TCashFlowVisualChangeRowFrame.em.sv);
				RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualAccountsRow.du.sd,CashFlowVisualAccountsRowFrameUnit.TCashFlowVisualAccountsRowFrame.en.sw);
				RowFrameFactoryUnit.TRowFrameFactory.RegisterFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc,TCashFlowVisualAdditionalRow.dv.se,CashFlowVisualAdditionalRowFrameUnit.TCashFlowVisualAdditionalRowFrame.eo.sx);
				}
			}
}
