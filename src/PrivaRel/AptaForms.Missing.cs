// 027: routines the APTA dialogs call and the first commit lacks: the amount edits' exit handler (shared by the test and
// selection query dialogs) and the percentage parser of the test query dialog.
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AptaSelectionQueryFormUnit
{
	public partial class TAptaSelectionQueryForm
	{
		/// <summary>A typed amount is taken from the edit (empty: no amount); an amount from a field stays as it is.</summary>
		public static void HandleAmountEditExit(m Self, TEdit AmountEdit, AmountExpressionUnit.TAmountValue Amount)
		{
			if (!Amount.IsNothing && Amount.IsField()) return;
			string S = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(SysUtils.Trim(AmountEdit.Text));
			if (S == "") Amount.IsNothing = true;
			else if (SysUtils.TryStrToCurr(S, out Currency C)) Amount.Amount = C;
		}
	}
}
namespace AptaTestQueryFormUnit
{
	public partial class TAptaTestQueryForm
	{
		/// <summary>"12,5" or "12,5 %": true with the value; empty text: true and nothing; else false.</summary>
		internal static bool TAPercentageToCurrency(string S, ref Currency Percentage, ref bool IsNothing)
		{
			S = SysUtils.Trim(S).TrimEnd('%').Trim();
			IsNothing = S == "";
			if (IsNothing) { Percentage = 0; return true; }
			return SysUtils.TryStrToCurr(S, out Percentage);
		}
	}
}
