/*
 * Prints one line group of the report. Each account in Accounts prints its own row, then a
 * subtotal row headed by LineName follows, and all of it sits between NoPgBreakBegin and
 * NoPgBreakEnd. Group totals build up while the accounts print, either per year in UBList or as
 * LE, IB and UB sums. The group's LE, IB and UB are then added to the caller's running Sum_
 * values. The constructor creates Accounts empty, and callers fill it with TAccountItem objects.
 */
namespace ReSRegnskap
{
	using Borland.Delphi;
	using System;
	using System.Windows.Forms;
	using System.Reflection;
	using Borland.Vcl;
	
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("ReSRegnskap")]
	public partial class TSRegnskapReportItem
	{
		
		// --------------------------------------------------------------------------
		public TSRegnskapReportItem() => Accounts = new TList(); 
		// --------------------------------------------------------------------------
		public void DoReport(
			TSRegnskapReport Report, 
			[Borland.Delphi.Extended] ref System.Double Sum_LE, 
			[Borland.Delphi.Extended] ref System.Double Sum_IB, 
			[Borland.Delphi.Extended] ref System.Double Sum_UB, 
			System.Boolean Show_UB, 
			System.Int32 Num_Of_Years
			)
		{
			System.Int32 I = default;
			TAccountItem AItem = default;
			System.Int32 Cnt = default;
			System.Int32 Y = default;
			System.Double LE = default;
			System.Double IB = default;
			System.Double UB = default;
			System.Double[] UBList = default;
			System.String PrintFont = default;
			FormatListUnit.TFormatFloat FormatFloat = default;
			PrintFont = AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Small);
			FormatFloat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.szBoth, CyveviaFormattingUnit.TShowThousandOptions.stoSmallSpace, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, 2, 2, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fffDefault);
			LE = 0; IB = 0; UB = 0;
			// Keeps the account rows and the subtotal together. The matching NoPgBreakEnd runs
			// even when Accounts is empty.
			Report.NoPgBreakBegin();
			Cnt = this.Accounts.Count - 1;
			for (Y = 0; Y <= Cnt; Y++)
			{
				// Each entry is cast, so any object in Accounts that is not a TAccountItem throws
				// here.
				AItem = (TAccountItem)Accounts[Y];
				AItem.DoReport(Report, Show_UB, Num_Of_Years);
				if (Show_UB)
				{
					// Array.Resize keeps existing values, so resizing for every account keeps the
					// running totals. The first call creates Num_Of_Years + 1 zeros, and a
					// negative Num_Of_Years gives an empty array.
					System.Array.Resize(ref UBList, System.Math.Max(Num_Of_Years + 1, 0));
					for (I = 0; I <= Num_Of_Years; I++)
					{
						// Adds by index from 0, so each account's UBList needs at least
						// Num_Of_Years + 1 entries.
						UBList[I] = checked(UBList[I] + AItem.UBList[I]);
					}
					// UB and IB are set from the running totals, not added to. UB is UBList[0],
					// and IB is UBList[1] only when there are two or more years. LE stays 0 in
					// this mode, so Sum_LE gets nothing from it.
					UB = UBList[0];
					if (Num_Of_Years > 0)
					{
						IB = UBList[1];
					}
					Report.NewRow(ReportTypesUnit.TRowSpacing.rsRow, 3, null);
				} else
				{
					LE = (System.Double)(checked(LE + AItem.LE)); IB = (System.Double)(checked(IB + AItem.IB)); UB = (System.Double)(checked(UB + AItem.UB));
					Report.NewRow(ReportTypesUnit.TRowSpacing.rsRow, 3, null);
				}
				// Every account row is followed by a NewRow with 3 and then one with 6, in either
				// mode.
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsRow, 6, null);
			}
			// With no accounts, no subtotal row is printed and the caller's sums stay unchanged.
			if (Accounts.Count > 0)
			{
				// Same 40-character rule as account names, but the subtotal always uses the small
				// font, and columns 0, 27 and 42 are filled with blanks.
				if (((this.LineName == null) ? 0 : this.LineName.Length) < 40)
				{
					Report.TextPrint(" ", 0, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
					Report.TextPrint(LineName, 12, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
					Report.TextPrint(" ", 27, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
					Report.TextPrint(" ", 42, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
				} else
				{
					Report.TextPrint(" ", 0, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
					Report.TextPrint(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(LineName, 0, 36) + "...", 12, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
					Report.TextPrint(" ", 27, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
					Report.TextPrint(" ", 42, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
				}
				if (Show_UB == true)
				{
					for (Y = Num_Of_Years; Y >= 0; Y--)
					{
						// Prints the oldest year first. With Num_Of_Years = 2 the columns are at
						// 133, 155 and 177: the oldest year at 177 and the current year (UBList[0])
						// at 133, as on the account rows.
						Report.NumberPrint(UBList[UBList.Length - Y - 1], 177 - (Y * 22), PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
					}
					Report.NewRow(ReportTypesUnit.TRowSpacing.rsRow, 6, null);
				} else
				{
					// Same columns as the account's fixed layout, fed from the summed LE, IB and
					// UB, but without a percent column.
					Report.NumberPrint(UB - LE, 75, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
					Report.NumberPrint(LE, 102, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
					Report.NumberPrint(UB, 115, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
					Report.NumberPrint(IB, 142, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
					Report.NumberPrint(UB - IB, 162, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
					Report.NewRow(ReportTypesUnit.TRowSpacing.rsRow, 6, null);
				}
				Report.NewRow(ReportTypesUnit.TRowSpacing.rsRow, 14, null);
				// Adds this group's totals to the caller's. In the per-year mode, UB is the
				// current year and IB the previous year, taken from the summed UBList.
				Sum_LE = (System.Double)(checked(Sum_LE + LE));
				Sum_IB = (System.Double)(checked(Sum_IB + IB));
				Sum_UB = (System.Double)(checked(Sum_UB + UB));
			}
			// Closes the block opened before the loop, whether or not a subtotal was printed.
			Report.NoPgBreakEnd();
		}
		
		// --------------------------------------------------------------------------
		public void Free() => TObjectHelper.Free(this);
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(ReSRegnskap.TSRegnskapReportItem.uz Self) => TObjectHelper.ClassName(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(ReSRegnskap.TSRegnskapReportItem.uz Self, [System.Runtime.InteropServices.InAttribute()] System.String Name) => TObjectHelper.ClassNameIs(Self, Name);
		[Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ReSRegnskap.TSRegnskapReportItem.uz Self) => TObjectHelper.ClassParent(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ReSRegnskap.TSRegnskapReportItem.uz Self) => TObjectHelper.ClassInfo(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(ReSRegnskap.TSRegnskapReportItem.uz Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ReSRegnskap.TSRegnskapReportItem.uz Self, [System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.MethodAddress(Self, AName);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(ReSRegnskap.TSRegnskapReportItem.uz Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref System.Object Message) => TObjectHelper.Dispatch(this, ref Message);
		static TSRegnskapReportItem() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReSRegnskap.Units.ReSRegnskap).TypeHandle);
		public System.Int32 LineId;
		/// <summary>
		/// Heads the subtotal row, shortened when it has 40 characters or more.
		/// </summary>
		public System.String LineName;
		/// <summary>
		/// TAccountItem objects, printed in list order.
		/// </summary>
		public Borland.Vcl.TList Accounts;
	}
}
