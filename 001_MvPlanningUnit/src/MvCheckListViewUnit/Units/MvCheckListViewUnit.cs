/*
 * Runs the static constructors of the units the check-list view frame depends on, in a fixed
 * order, before this unit counts as ready. Outside code calls the empty Initialize method. Because
 * the class has an explicit static constructor, that first call makes the runtime run the
 * constructor, which passes each dependency to InitializeUnit and then calls Initialize itself.
 * Each dependency initializes its own dependencies first, so the work proceeds depth-first, and
 * the runtime skips types already initialized.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using MvViewUnit.Units;
using AuditFormMdUnit.Units;
using AuditMvViewUnit.Units;
using TopPanelFrameUnit.Units;
using MvEndlessControlUnit.Units;
using MvCheckListUnit.Units;



namespace MvCheckListViewUnit.Units
{
	/// <summary>
	/// Unit source: initializes the units this unit depends on.
	/// </summary>
	public sealed class MvCheckListViewUnit
	{
		/// <summary>
		/// Types declared in unit.
		/// </summary>
		private sealed class UnitTypes
		{
			private TMvCheckListViewFrame TMvCheckListViewFrame;
		}

		/// <summary>
		/// The body is empty. Its only effect is that a first call triggers the static constructor
		/// below, and later calls do nothing.
		/// </summary>
		public static void Initialize()
		{
		}
		
		private static void InitializeUnit(Type unitType)
		{
			// RunClassConstructor runs a type's static constructor at most once. If that
			// constructor is already done, or is in progress on this thread, the call returns at
			// once. If it throws, a TypeInitializationException surfaces here and aborts this
			// constructor as well.
			RuntimeHelpers.RunClassConstructor(unitType.TypeHandle);
		}

		static MvCheckListViewUnit()
		{
			InitializeUnit(typeof(Borland.Delphi.Units.System));
			InitializeUnit(typeof(Borland.Vcl.Units.Windows));
			InitializeUnit(typeof(Borland.Vcl.Units.Messages));
			InitializeUnit(typeof(Borland.Vcl.Units.SysUtils));
			InitializeUnit(typeof(Borland.Vcl.Units.Variants));
			InitializeUnit(typeof(Borland.Vcl.Units.Classes));
			InitializeUnit(typeof(Borland.Vcl.Units.Graphics));
			InitializeUnit(typeof(Borland.Vcl.Units.Controls));
			InitializeUnit(typeof(Borland.Vcl.Units.Forms));
			InitializeUnit(typeof(Borland.Vcl.Units.Dialogs));
			InitializeUnit(typeof(AuditMvViewUnit.Units.AuditMvViewUnit));
			InitializeUnit(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit));
			InitializeUnit(typeof(MvCheckListUnit.Units.MvCheckListUnit));
			InitializeUnit(typeof(AuditFormMdUnit.Units.AuditFormMdUnit));
			InitializeUnit(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.Grids));
			InitializeUnit(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.Buttons));
			InitializeUnit(typeof(MvModelUnit.Units.MvModelUnit));
			InitializeUnit(typeof(MvViewUnit.Units.MvViewUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.StdCtrls));
			InitializeUnit(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.ExtCtrls));
			InitializeUnit(typeof(MvUtilsUnit.Units.MvUtilsUnit));
			InitializeUnit(typeof(AuditStorageUnit.Units.AuditStorageUnit));
			InitializeUnit(typeof(ColorStyleUnit.Units.ColorStyleUnit));
			InitializeUnit(typeof(AuditStrings.Units.AuditStrings));
			InitializeUnit(typeof(Borland.Vcl.Units.Types));
			InitializeUnit(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit));
			// This runs while this type is still being initialized on the same thread, so the
			// runtime does not start the constructor again and the empty method simply returns.
			MvCheckListViewUnit.Initialize();
		}
	}
}
