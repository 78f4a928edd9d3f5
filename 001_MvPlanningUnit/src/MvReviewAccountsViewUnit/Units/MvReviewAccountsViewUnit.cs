/*
 * Brings up the units the review-accounts frame depends on by running each one's static
 * constructor, in list order, before this unit's type finishes initializing. The empty Initialize
 * method is the entry point: its first call triggers the static constructor, which passes each
 * dependency through InitializeUnit and ends by calling Initialize. Units shared with other unit
 * classes, such as MvViewUnit or AuditMvViewUnit, are initialized only once per application
 * domain, so whichever unit class reaches them first does the work.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using MvViewUnit.Units;
using MvModelViewControlsUnit.Units;
using MvEndlessControlUnit.Units;
using AuditFormMdUnit.Units;
using AuditMvViewUnit.Units;
using TopPanelFrameUnit.Units;
using MvReviewAccountsUnit.Units;



namespace MvReviewAccountsViewUnit.Units
{
	/// <summary>
	/// Unit source: initializes the units this unit depends on.
	/// </summary>
	public sealed class MvReviewAccountsViewUnit
	{
		/// <summary>
		/// Types declared in unit.
		/// </summary>
		private sealed class UnitTypes
		{
			private TMvReviewAccountsFrame TMvReviewAccountsFrame;
		}

		/// <summary>
		/// A first call forces the static constructor to complete before the call returns. The body
		/// itself does nothing.
		/// </summary>
		public static void Initialize()
		{
		}
		
		private static void InitializeUnit(Type unitType)
		{
			// If a dependency's initialization throws, this type's static constructor fails too.
			// Every later use of MvReviewAccountsViewUnit then raises TypeInitializationException
			// instead of retrying.
			RuntimeHelpers.RunClassConstructor(unitType.TypeHandle);
		}

		static MvReviewAccountsViewUnit()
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
			InitializeUnit(typeof(MvViewUnit.Units.MvViewUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.Menus));
			InitializeUnit(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.StdCtrls));
			InitializeUnit(typeof(Borland.Vcl.Units.ExtCtrls));
			InitializeUnit(typeof(Borland.Vcl.Units.Grids));
			InitializeUnit(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.Buttons));
			InitializeUnit(typeof(AuditFormMdUnit.Units.AuditFormMdUnit));
			InitializeUnit(typeof(AuditMvViewUnit.Units.AuditMvViewUnit));
			InitializeUnit(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit));
			InitializeUnit(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit));
			// Which units MvReviewAccountsUnit needs is decided by its own static constructor.
			// This list only guarantees that MvReviewAccountsUnit has run before the final
			// Initialize call.
			InitializeUnit(typeof(MvReviewAccountsUnit.Units.MvReviewAccountsUnit));
			InitializeUnit(typeof(MvUtilsUnit.Units.MvUtilsUnit));
			InitializeUnit(typeof(ColorStyleUnit.Units.ColorStyleUnit));
			InitializeUnit(typeof(AuditStorageUnit.Units.AuditStorageUnit));
			InitializeUnit(typeof(MvModelUnit.Units.MvModelUnit));
			InitializeUnit(typeof(AuditStrings.Units.AuditStrings));
			InitializeUnit(typeof(AuditConstUnit.Units.AuditConstUnit));
			InitializeUnit(typeof(AuditBasicUnit.Units.AuditBasicUnit));
			InitializeUnit(typeof(AuditMessageDlg.Units.AuditMessageDlg));
			InitializeUnit(typeof(CompDataUnit.Units.CompDataUnit));
			InitializeUnit(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit));
			InitializeUnit(typeof(Borland.Vcl.Units.Types));
			// The type is mid-initialization on this thread, so this call cannot start the
			// constructor again. It returns without effect.
			MvReviewAccountsViewUnit.Initialize();
		}
	}
}
