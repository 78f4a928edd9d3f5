/*
 * Holds one account's figures and prints them as a single report row. DoReport writes the id,
 * name, reference and note as text columns. It then prints either one balance column per year from
 * UBList, or a fixed set of columns from IB, UB and LE, including the change and the percent
 * change. The caller supplies the report, picks the layout and adds the row breaks, because
 * DoReport never calls NewRow.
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
	public partial class TAccountItem
	{
		public TAccountItem()
		{
		}
		// --------------------------------------------------------------------------
		public void DoReport(TSRegnskapReport Report, System.Boolean Show_UB, System.Int32 Num_Of_Years)
		{
			System.Int32 I = default;
			FormatListUnit.TFormatFloat FormatFloat = default;
			System.Double Percent = default;
			System.String PrintFont = default;
			
			PrintFont = AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Normal);
			FormatFloat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.szBoth, CyveviaFormattingUnit.TShowThousandOptions.stoSmallSpace, "", false, CyveviaFormattingUnit.TDecimalSeparator.dsDefault, 2, 2, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fffDefault);
			// An Id of "0" prints nothing in the first column, which leaves it blank.
			if (Id != "0")
			{Report.TextPrint(Id, 0, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);}
			// A null name counts as length 0. A name of 40 characters or more goes through
			// __n96faef23f3f411bd0cf79c45 with 0 and 36, gets "..." appended and is printed in the
			// small font instead of the normal one.
			if (((this.Name == null) ? 0 : this.Name.Length) < 40)
			{
				Report.TextPrint(Name, 12, PrintFont, ReportTypesUnit.TTabAlignment.taLeftAdjust);
			} else
			{
				Report.TextPrint(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(this.Name, 0, 36) + "...", 12, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Small), ReportTypesUnit.TTabAlignment.taLeftAdjust);
			}
			Report.TextPrint(Ref, 75, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Small), ReportTypesUnit.TTabAlignment.taLeftAdjust);
			Report.TextPrint(this.Note, 97, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Small), ReportTypesUnit.TTabAlignment.taLeftAdjust);
			if (Show_UB == true)
			{
				// Walks from the oldest year to the current one, with the column at 177 - I*22.
				// With Num_Of_Years = 2 and a three-entry UBList, I = 2 prints UBList[0] at 133
				// and I = 0 prints UBList[2] at 177. UBList must hold at least Num_Of_Years + 1
				// entries, or the index goes negative.
				for (I = Num_Of_Years; I >= 0; I--)
				{
					Report.NumberPrint(UBList[UBList.Length - I - 1], 177 - (I * 22), PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
				}
			} else
			{
				// Fixed layout: UB - LE at 75, LE at 102, UB at 115, IB at 142 and the change UB -
				// IB at 162.
				Report.NumberPrint(UB - LE, 75, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
				Report.NumberPrint(LE, 102, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
				Report.NumberPrint(UB, 115, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
				Report.NumberPrint(IB, 142, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
				Report.NumberPrint(UB - IB, 162, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
				// Percent change against IB. For example, IB = 200 and UB = 250 give 100*50/200 =
				// 25. A zero IB prints 0 instead of dividing by zero.
				if (IB != 0f)
				{Percent = (System.Double)(checked(100 * (UB - IB) / IB));}
				else
				{Percent = 0;}
				Report.NumberPrint(Percent, 182, PrintFont, ReportTypesUnit.TTabAlignment.taRightAdjust, FormatFloat, null);
			}
		}

		/// <summary>
		/// This member and the ones below only forward to TObjectHelper with this instance or Self,
		/// for freeing and class-type queries.
		/// </summary>
		public void Free() => TObjectHelper.Free(this);
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(ReSRegnskap.TAccountItem.va Self) => TObjectHelper.ClassName(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(ReSRegnskap.TAccountItem.va Self, [System.Runtime.InteropServices.InAttribute()] System.String Name) => TObjectHelper.ClassNameIs(Self, Name);
		[Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ReSRegnskap.TAccountItem.va Self) => TObjectHelper.ClassParent(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ReSRegnskap.TAccountItem.va Self) => TObjectHelper.ClassInfo(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(ReSRegnskap.TAccountItem.va Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ReSRegnskap.TAccountItem.va Self, [System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.MethodAddress(Self, AName);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(ReSRegnskap.TAccountItem.va Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref System.Object Message) => TObjectHelper.Dispatch(this, ref Message);
		static TAccountItem() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReSRegnskap.Units.ReSRegnskap).TypeHandle);
		/// <summary>
		/// IB, UB and LE feed the fixed layout. The difference columns are computed from them at
		/// print time.
		/// </summary>
		public System.Double IB;
		public System.Double UB;
		public System.Double LE;
		/// <summary>
		/// Per-year balances. DoReport reads the last Num_Of_Years + 1 entries, while
		/// TSRegnskapReportItem sums entries 0 to Num_Of_Years.
		/// </summary>
		public System.Double[] UBList;
		public System.String Id;
		public System.String Name;
		public System.String Ref;
		public System.String Note;
	}
}
