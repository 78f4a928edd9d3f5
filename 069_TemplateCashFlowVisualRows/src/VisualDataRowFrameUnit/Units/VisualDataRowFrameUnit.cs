/*
 * Initializes, on first use, the largest set of units in this group in the listed order. The set
 * spans VCL controls, the Mv units, the frame factory, visual rows, intervals, attributes and the
 * row attributes frame, list and math units, account and template rows, the chart of accounts, the
 * optional captions form, custom template rows and the shared types. It then calls yf, whose body
 * is empty. Of these classes, only this one pulls in both members of the TemplateAccountRows and
 * ChartOfAccountsUnit pair.
 */
using System.Runtime.CompilerServices;
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvViewUnit.Units;
using MvModelUnit.Units;
using MvEndlessControlUnit.Units;
using MvModelViewControlsUnit.Units;
using RowFrameFactoryUnit.Units;
using CustomVisualRows.Units;
using AccountRowIntervalUnit.Units;
using RowAttributeUnit.Units;
using RowAttributesFrameUnit.Units;
using CustomDataRows.Units;
using AccountRows.Units;
using TemplateAccountRows.Units;
using RowUnit.Units;
using ChartOfAccountsUnit.Units;
using OptionalCaptionsFormUnit.Units;
using CustomTemplateRows.Units;
using AccountRowManagerTypes.Units;
namespace VisualDataRowFrameUnit.Units
{
	public sealed class VisualDataRowFrameUnit
	{
		static VisualDataRowFrameUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(VisualDataRowFrameUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
			// Runs after RowAttributeUnit and the Mv units, which RowAttributesFrameUnit also
			// lists, so when this initializer is the first to reach them, its own calls for them
			// return at once.
			RuntimeHelpers.RunClassConstructor(typeof(RowAttributesFrameUnit.Units.RowAttributesFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
			// If neither unit has run yet, the trace goes as follows. TemplateAccountRows starts
			// here and starts ChartOfAccountsUnit from inside it. ChartOfAccountsUnit's call back
			// to TemplateAccountRows returns at once, so ChartOfAccountsUnit completes first and
			// TemplateAccountRows completes second.
			RuntimeHelpers.RunClassConstructor(typeof(TemplateAccountRows.Units.TemplateAccountRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
			// Following the order traced above, ChartOfAccountsUnit has already completed by this
			// point, so this call does nothing; it takes effect only if that unit's run was
			// skipped there.
			RuntimeHelpers.RunClassConstructor(typeof(ChartOfAccountsUnit.Units.ChartOfAccountsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(OptionalCaptionsFormUnit.Units.OptionalCaptionsFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
			// yf is reached only after every unit above has been initialized or found already
			// initialized.
			VisualDataRowFrameUnit.yf();
		}

		public static void yf()
		{
		}

		/// <summary>
		/// Private and static, so the typed field below is reachable only from inside this class.
		/// </summary>
		private static class UnitTypes
		{
			private static TVisualDataRowFrame TVisualDataRowFrame;
		}
	}
}
