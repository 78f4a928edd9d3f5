/*
 * Edits a set of figures stored as float and string models under a child model named "apta",
 * through a view bound to that subtree, and derives a chain of limits from them. ShowDlg creates
 * the subtree with defaults when it is missing (EstablishBasicMd), binds View1 to it and shows the
 * form modally. When the subtree was new, FormShow loads equity, contribution and balance totals
 * from the key ratio manager before the user edits. Each view update runs View1Updated, which
 * recalculates the dependent fields in a fixed order and reads share capital from account closing
 * balances via GetShareCapitalValue. After OK, ShowDlg returns the two rounded results through out
 * parameters, and the FUpdating flag shared by these methods holds off recalculation while fields
 * are being written.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ZalteVan
{
	[TUnitName("ZalteVan")]
	public partial class TAptaForm : TForm
	{
		public TPageControl PageControl1;

		public TTabSheet TabSheet1;

		public TTabSheet TabSheet2;

		public TTabSheet TabSheet3;

		public TLabel Label2;

		public TLabel Label3;

		public TLabel Label4;

		public TLabel Label5;

		public TLabel Label6;

		public TLabel Label7;

		public TLabel Label8;

		public TLabel Label9;

		public TLabel Label10;

		public TLabel Label11;

		public TLabel Label12;

		public TLabel Label13;

		public TLabel Label14;

		public MvModelViewControlsUnit.TMvMemo MvMemo1;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit1;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit2;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit3;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit4;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit5;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit6;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit7;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit8;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit9;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit10;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit11;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit12;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit13;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit14;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit15;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit16;

		public TLabel Label15;

		public TShape Shape1;

		public TShape Shape2;

		public TButton UpdateKeyRatioValuesButton;

		public TLabel Label1;

		public TLabel Label16;

		public TLabel Label17;

		public TLabel Label18;

		public TLabel Label19;

		public TLabel Label20;

		public TLabel Label21;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit17;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit18;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit19;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit20;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit21;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit22;

		public MvModelViewControlsUnit.TMvMemo MvMemo2;

		public TLabel Label22;

		public TLabel Label23;

		public TLabel Label24;

		public TLabel Label25;

		public TLabel Label26;

		public TLabel Label27;

		public TLabel Label28;

		public TLabel Label29;

		public TLabel Label30;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit23;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit24;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit25;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit26;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit27;

		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit28;

		public MvModelViewControlsUnit.TMvMemo MvMemo3;

		public TShape Shape3;

		public TLabel Label31;

		public MvViewUnit.TView View1;

		public TLabel Label32;

		public TLabel Label33;

		public TLabel Label34;

		public TPanel Panel1;

		public TButton CancelButton;

		public TButton OkButton;

		public TLabel Label35;

		public MvModelViewControlsUnit.TStrMvEdit ShareCapitalAccountsStrMvEdit;

		public MvModelViewControlsUnit.TFloatMvEdit SumShareCapitalFloatMvEdit;

		public TLabel Label36;

		public TButton PrintButton;

		/// <summary>
		/// Storage set by ShowDlg before the form is shown; GetShareCapitalValue, GetKeyRatioValue
		/// and ShowDlg treat it as a TAuditStorageUnit, so storage of another type fails in those
		/// methods.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

		/// <summary>
		/// Re-entry guard: while true, View1Updated does nothing, so field writes made during a
		/// recalculation or a bulk load do not start a nested recalculation.
		/// </summary>
		internal bool FUpdating;

		/// <summary>
		/// True only when ShowDlg had to create the "apta" subtree, so fresh default zeros are
		/// replaced by key ratio values on first show while an existing subtree keeps its stored
		/// figures.
		/// </summary>
		internal bool FGetKeyRatioValues;

		/// <summary>
		/// Each line reads values written by the lines before it, so the order must be kept.
		/// Example: equity 1,000,000 at 20% gives 200,000; contribution 3,000,000 at 4% gives
		/// 120,000; Low is 120,000; share capital 100,000 at 50% gives 50,000; High is 120,000;
		/// Total with no last adjustment is 120,000; Max, Medium and Min with divisors 5, 15 and 50
		/// give 24,000, 8,000 and 2,400.
		/// </summary>
		public void View1Updated(MvViewUnit.TView View, MvModelUnit.IObserverMessage Msg)
		{
			if (!FUpdating) {
// Set before any write so that value changes made below cannot re-enter this method; the finally
// clears it even if a lookup or cast throws.
FUpdating = true; 
try 
{
SumAdjustedEquity().Value = GetEquity().Value+AdjustmentNotBookedIncome().Value+AdjustmentNotHighAndLowValues().Value; /*ovan räknat fram värdet för "justerat eget kapital"*/
SumAdjustedEquityMultP1().Value = System.Math.Round(SumAdjustedEquity().Value*Percentage1().Value/100);/*SumAdjustedEquity multiplicerat med procentsatsen*/
ContributionToProfitMultP2().Value = System.Math.Round(ContributionToProfit().Value*Percentage2().Value/100);/*Värdet bidrag till resultat multiplicerat med procentsats*/
LowValue().Value = Borland.Vcl.Units.Math.Min(SumAdjustedEquityMultP1().Value,ContributionToProfitMultP2().Value);/*ställer om värdet på Låg bestående av värdet i SumAdjustedEquityMultP1 och ContributionToProfitMultP2 jämförs av den minsta av dessa filleds returneras som värde för Låg*/
// Share capital is recomputed from the ledger on every update, so a value typed into this field is
// overwritten by the next recalculation.
ShareCapital().Value = GetShareCapitalValue();/*kod för aktiekapital 2013-03-27*/
ShareCapitalMultP3().Value = System.Math.Round(ShareCapital().Value*Percentage3().Value/100);/*filedet som visar aktiekapital multiplicerat med P3 - procentsatsen för aktiekapital */
// High can never be below Low, because it is the larger of Low and the share capital product.
HighValue().Value = Borland.Vcl.Units.Math.Max(LowValue().Value,ShareCapitalMultP3().Value);/*returnerar post i ShareCapitalMultP3 eller LowValue den som har högst värde*/
TotalValue().Value = HighValue().Value+LastAdjustment().Value;/*värdet för totalt värde då HighValue adderas med filled LastAdjustment*/
// Rounds to the nearest 10,000. System.Math.Round rounds midpoints to even by default, so 125,000
// gives 12.5, then 12, then 120,000, while 135,000 gives 14, then 140,000.
EssentialIncomeError().Value = System.Math.Round(TotalValue().Value/10000)*10000;/*beräkning väsentlighet - avrundnings formel*/
// IfThen's arguments are evaluated before it chooses, so the division still runs when the divisor
// is 0. With doubles this yields infinity or NaN rather than an exception, and the 0 branch is
// returned.
Max().Value = Borland.Vcl.Units.Math.IfThen(MaxDividend().Value==0, 0, System.Math.Round(EssentialIncomeError().Value/MaxDividend().Value));/*formel för Max värdet väsentlighet 2013-03-22*/
Medium().Value = Borland.Vcl.Units.Math.IfThen(MediumDividend().Value==0, 0, System.Math.Round(EssentialIncomeError().Value/MediumDividend().Value));/*formel för Medium värdet väsentlighet 2013-03-22*/
Min().Value = Borland.Vcl.Units.Math.IfThen(MinDividend().Value==0, 0, System.Math.Round(EssentialIncomeError().Value/MinDividend().Value));/*formel för Min värdet väsentlighet 2013-03-22*/
AdjustedBalanceSheetTotal().Value = BalanceSheetTotal().Value+BalanceSheetTotalAdjustment().Value;/*värdet för ajusteratBalanspostsummat då BalanceSheetTotal adderas med filled BalanceSheetTotalAdjustment*/
// Example: balance sheet total 5,000,000 with no adjustment at 10% gives 500,000, which the next
// line keeps as 500,000 after rounding to 10,000.
PercentageOfAdjustedBalanceSheetTotal().Value = System.Math.Round(AdjustedBalanceSheetTotal().Value*Percentage4().Value/100);/*Värdet utav procentandelen av ajusteratBalanspostsummat*/
EssentialPost().Value = System.Math.Round(PercentageOfAdjustedBalanceSheetTotal().Value/10000)*10000;/*beräkning för Gräns för väsentlig post */

}
finally
{FUpdating = false; }
			} /* av if(!...)*/

		} /* av View1Updated */ 

		
		
		/// <summary>
		/// Fills three input fields from the key ratio manager for financial year index 1, scaling
		/// each value by 1000, then recalculates once.
		/// </summary>
		public void UpdateKeyRatioValuesButtonClick(object Sender)
		{
			TDateTime StartDate;
			TDateTime EndDate;
			

			// If either date comes back as zero, GetKeyRatioValue returns 0 for every term and all
			// three inputs become 0.
			StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit,1);
			EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit,1);
			// Holding the guard keeps each of the three writes from triggering a recalculation
			// over partly loaded inputs.
			FUpdating = true;
try 
{
// Equity is the sum of two terms; a key ratio of 1,250 becomes 1,250,000.
GetEquity().Value = (GetKeyRatioValue(this, StartDate, EndDate, "B12")+GetKeyRatioValue(this, StartDate, EndDate, "B13"))*1000;
ContributionToProfit().Value = GetKeyRatioValue(this,StartDate,EndDate,"R20")*1000;/*Hämtar värdet för nyckeltalet - bidrag till resultat.*/
BalanceSheetTotal().Value = GetKeyRatioValue(this, StartDate, EndDate, "B11")*1000;
    
}
finally
{FUpdating = false; }
// Runs after finally has cleared the flag; called while the flag was still set it would return at
// the guard and leave the derived fields stale.
View1Updated(View1,null);

		}

		
		public void FormShow(object Sender)
		{
			// Starts with the guard cleared so that the first view update recalculates.
			FUpdating = false;
			// The handler ignores its Sender, so null is passed.
			if (FGetKeyRatioValues) UpdateKeyRatioValuesButtonClick(null);

		}

		
		/// <summary>
		/// Builds a report from the form caption and storage, with left margin 10 and a bordered
		/// frame, and sends it to the shared report generator manager. The frame is freed in
		/// finally after Print returns or throws.
		/// </summary>
		public void PrintButtonClick(object Sender)
		{
TAptaReport mr = new TAptaReport(Caption, FAppStorageUnit,"","","");
mr.Form = this;
mr.DefaultUserLeftMargin = 10;
FenvoNix.TCyveviaReportFrame Frame = new FenvoNix.TCyveviaReportFrame();
try
{
Frame.Borders = FenvoNix.TBorderOnReportSet.bor3;
mr.Frame = Frame;
ReportTypesUnit.IRendableReportData tmpmr = mr;



ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(tmpmr, null);

}
finally
  {Frame.Free();}

		}

		
		/// <summary>
		/// Every field accessor below resolves its model by name through this lookup.
		/// </summary>
		internal MvModelUnit.TMd GetField(string FieldName)
		{

			return View1.GetModel(FieldName);

		}

		
		/// <summary>
		/// Adds up the absolute closing balances of the accounts listed in the share capital
		/// accounts field for the financial year at index 1. It returns 0 when the year query does
		/// not match exactly one year or the list is empty; an account or balance lookup that does
		/// not return exactly one item is skipped.
		/// </summary>
		internal double GetShareCapitalValue()
		{
			TStringList AccSL;
			int IStop;
			AuditStorageUnit.TAuditStorageUnit AAU;
			double Result = 0;
			// A hard cast, so storage that is not a TAuditStorageUnit throws here.
			AAU = (AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit);
			AccountsManagerInterfaceUnit.IAccountsManager AccMgr = AAU.AccountsManager;
			AccountsManagerInterfaceUnit.IFinancialYearQuery QFY = AccMgr.NewFinancialYearQuery();
			QFY.SetBeginDateAsFrom(CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AAU,1));
			QFY.SetEndDateAsFrom(CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AAU,1));
			AccountsManagerInterfaceUnit.IFinancialYearList FYList = AccMgr.GetFinancialYearList(QFY);
			// Zero or several matching years both leave Result at 0.
			if (1==FYList.GetCount()) {
				AccountsManagerInterfaceUnit.IBalanceQuery QB = AccMgr.NewBalanceQuery();
				QB.SetFinancialYearUniqueId(FYList.GetFinancialYear(0).GetUniqueId());
				AccSL = new TStringList();
try
  {
// With StrictDelimiter only commas split entries, so "A, B" gives "A" and " B", and the space is
// removed by the Trim below.
AccSL.StrictDelimiter = true;
AccSL.CommaText = ShareCapitalAccounts().Value;
int StartInd_  = 0;
// An empty field gives Count 0 and IStop -1, so the guard below skips the do-while entirely.
IStop = AccSL.Count-1;
int Ind1  = StartInd_;
if (IStop>=Ind1) {do  {
string AccountId = SysUtils.Trim(AccSL.get_Strings(Ind1));
AccountsManagerInterfaceUnit.IAccountQuery QA = AccMgr.NewAccountQuery();
QA.SetAccountId(AccountId);
AccountsManagerInterfaceUnit.IAccountList AccountList = AccMgr.GetAccountList(QA);
if (1==AccountList.GetCount()) {
QB.SetAccountUniqueId(AccountList.GetAccount(0).GetUniqueId());
AccountsManagerInterfaceUnit.IBalanceList BalList = AccMgr.GetBalanceList(QB);
if (1==BalList.GetCount()) {
  // Abs counts each balance by size alone, so a closing balance of -50,000 adds 50,000.
  Result = Result + System.Math.Abs((double)BalList.GetBalance(0).GetClosing());
}
}
Ind1++;
} while (Ind1!=IStop+1);}
}
finally
  {
AccSL.Free();
}
}// kod för aktiekapital 2013-03-27     
return Result;

		}

		
		/// <summary>
		/// Each accessor casts the looked-up model to the expected type; the names must match those
		/// created in EstablishBasicMd. A model of another type fails at the cast, and a name that
		/// resolves to nothing fails when Value is used.
		/// </summary>
		public MvModelUnit.TFloatMd GetEquity()
		{
			return (MvModelUnit.TFloatMd)(GetField("equity"));
		}

		public MvModelUnit.TFloatMd AdjustmentNotBookedIncome()
		{
			return (MvModelUnit.TFloatMd)(GetField("adjustment-not-booked-income"));
		}

		public MvModelUnit.TFloatMd AdjustmentNotHighAndLowValues()
		{
			return (MvModelUnit.TFloatMd)(GetField("adjustment-not-booked-high-and-low-values"));
		}

		public MvModelUnit.TFloatMd SumAdjustedEquity()
		{
			return (MvModelUnit.TFloatMd)(GetField("sum-adjusted-equity"));
		}

		public MvModelUnit.TFloatMd Percentage1()
		{
			return (MvModelUnit.TFloatMd)(GetField("percentage1"));
		}

		public MvModelUnit.TFloatMd SumAdjustedEquityMultP1()
		{
			return (MvModelUnit.TFloatMd)(GetField("sum-adjusted-equity-mult-p1"));
		}

		public MvModelUnit.TFloatMd ContributionToProfit()
		{
			return (MvModelUnit.TFloatMd)(GetField("contribution-to-profit"));
		}

		public MvModelUnit.TFloatMd Percentage2()
		{
			return (MvModelUnit.TFloatMd)(GetField("percentage2"));
		}

		public MvModelUnit.TFloatMd ContributionToProfitMultP2()
		{
			return (MvModelUnit.TFloatMd)(GetField("contribution-to-profit-mult-p2"));
		}

		public MvModelUnit.TFloatMd LowValue()
		{
			return (MvModelUnit.TFloatMd)(GetField("low-value"));
		}

		/// <summary>
		/// String model holding the comma-separated account ids that GetShareCapitalValue reads.
		/// </summary>
		public MvModelUnit.TStrMd ShareCapitalAccounts()
		{
			return (MvModelUnit.TStrMd)(GetField("share-capital-accounts"));
		}

		public MvModelUnit.TFloatMd ShareCapital()
		{
			return (MvModelUnit.TFloatMd)(GetField("share-capital"));
		}

		public MvModelUnit.TFloatMd Percentage3()
		{
			return (MvModelUnit.TFloatMd)(GetField("percentage3"));
		}

		public MvModelUnit.TFloatMd ShareCapitalMultP3()
		{
			return (MvModelUnit.TFloatMd)(GetField("share-capital-mult-p3"));
		}

		public MvModelUnit.TFloatMd HighValue()
		{
			return (MvModelUnit.TFloatMd)(GetField("high-value"));
		}

		public MvModelUnit.TFloatMd LastAdjustment()
		{
			return (MvModelUnit.TFloatMd)(GetField("last-adjustment"));
		}

		public MvModelUnit.TFloatMd TotalValue()
		{
			return (MvModelUnit.TFloatMd)(GetField("total-value"));
		}

		public MvModelUnit.TFloatMd EssentialIncomeError()
		{
			return (MvModelUnit.TFloatMd)(GetField("essential-income-error"));
		}

		/// <summary>
		/// Free-text string models; no calculation in this class reads them.
		/// </summary>
		public MvModelUnit.TStrMd DeviationDescriptionEssential()
		{
			return (MvModelUnit.TStrMd)(GetField("deviation-description-essential"));
		}

		public MvModelUnit.TFloatMd MaxDividend()
		{
			return (MvModelUnit.TFloatMd)(GetField("max-dividend"));
		}

		public MvModelUnit.TFloatMd Max()
		{
			return (MvModelUnit.TFloatMd)(GetField("max"));
		}

		public MvModelUnit.TFloatMd MediumDividend()
		{
			return (MvModelUnit.TFloatMd)(GetField("medium-dividend"));
		}

		public MvModelUnit.TFloatMd Medium()
		{
			return (MvModelUnit.TFloatMd)(GetField("medium"));
		}

		public MvModelUnit.TFloatMd MinDividend()
		{
			return (MvModelUnit.TFloatMd)(GetField("min-dividend"));
		}

		public MvModelUnit.TFloatMd Min()
		{
			return (MvModelUnit.TFloatMd)(GetField("min"));
		}

		public MvModelUnit.TStrMd DeviationDescriptionLimits()
		{
			return (MvModelUnit.TStrMd)(GetField("deviation-description-limits"));
		}

		public MvModelUnit.TFloatMd BalanceSheetTotal()
		{
			return (MvModelUnit.TFloatMd)(GetField("balance-sheet-total"));
		}

		public MvModelUnit.TFloatMd BalanceSheetTotalAdjustment()
		{
			return (MvModelUnit.TFloatMd)(GetField("balance-sheet-total-adjustment"));
		}

		public MvModelUnit.TFloatMd AdjustedBalanceSheetTotal()
		{
			return (MvModelUnit.TFloatMd)(GetField("adjusted-balance-sheet-total"));
		}

		public MvModelUnit.TFloatMd Percentage4()
		{
			return (MvModelUnit.TFloatMd)(GetField("percentage4"));
		}

		public MvModelUnit.TFloatMd PercentageOfAdjustedBalanceSheetTotal()
		{
			return (MvModelUnit.TFloatMd)(GetField("percentage-of-adjusted-balance-sheet-total"));
		}

		public MvModelUnit.TFloatMd EssentialPost()
		{
			return (MvModelUnit.TFloatMd)(GetField("essential-post"));
		}

		public MvModelUnit.TStrMd DeviationDescriptionPost()
		{
			return (MvModelUnit.TStrMd)(GetField("deviation-description-post"));
		}

/// <summary>
/// Returns true only when the user closes with OK and the transfer is accepted. Out parameters stay
/// 0 when the dialog is cancelled or the user declines.
/// </summary>
public static bool ShowDlg(TAptaForm.MetaTAptaForm Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aParentMd, double aInValue, out double EssentialIncomeError, double aInValue2, out double EssentialPost)
{
TAptaForm AptaForm;
MvModelUnit.TMd AptaMd;
bool Result = false;
EssentialIncomeError = 0;
EssentialPost = 0;
AptaForm = new TAptaForm(null);
try
{
AptaForm.FAppStorageUnit = AppStorageUnit;
AptaMd = aParentMd.FindModel("apta", false);
// Records whether the subtree is being created now, so that FormShow knows whether to load key
// ratio values.
AptaForm.FGetKeyRatioValues = AptaMd==null;
if (null==AptaMd) {
  // Creates the subtree with its defaults, then looks it up again to get the new node.
  EstablishBasicMd(TAptaForm.MetaTAptaForm.Instance, AppStorageUnit, aParentMd);
  AptaMd = aParentMd.FindModel("apta", false);
}
AptaForm.View1.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager;
AptaForm.View1.BaseAddress = AptaMd.GetAddress().GetAsString();
// In the VCL, a ShowModal result of 1 is mrOk.
if (1==AptaForm.ShowModal( )) {
  // The values transfer without asking when each incoming value either equals the computed one or
  // is 0. For example, aInValue 0 and aInValue2 equal to EssentialPost skip the question; any
  // other case asks and transfers only on yes.
  if (((aInValue==AptaForm.EssentialIncomeError().Value || aInValue==0) && (aInValue2==AptaForm.EssentialPost().Value || aInValue2==0)) || CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1479,"Vill du överföra beräknade värden för övergripande väsentlighet, arbetsväsentlighet och gräns för väsentlig post? Existerande värden kommer att ersättas.",CYVEVIAMessagesUnit.TAskMsgBtn.np) == CYVEVIAMessagesUnit.TAskMsgResult.yes)
  if (null!=AptaMd) {
    EssentialIncomeError = AptaForm.EssentialIncomeError().Value;
    EssentialPost = AptaForm.EssentialPost().Value;
    Result = true;
  }
}
} finally
  {
// The form is freed whether ShowModal returns normally or throws.
AptaForm.Free();
}

return Result;

}

/// <summary>
/// Builds the "apta" subtree only when it is missing; an existing subtree is left untouched. The
/// names here must match the accessor strings.
/// </summary>
public static void EstablishBasicMd(TAptaForm.MetaTAptaForm Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd ParentMd)
{
MvModelUnit.TMd AptaMd = ParentMd.FindModel("apta", false);
if (null==AptaMd) {
  AptaMd = ParentMd.AddModel(new MvModelUnit.TMd("apta"),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("equity",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("adjustment-not-booked-income",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("adjustment-not-booked-high-and-low-values",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("sum-adjusted-equity",0.0),true);
  // Default percentages are 20, 4, 50 and 10. Default divisors are 5, 15 and 50, so Max is greater
  // than Medium, which is greater than Min, for any positive essential income error.
  AptaMd.AddModel(new MvModelUnit.TFloatMd("percentage1",20.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("sum-adjusted-equity-mult-p1",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("contribution-to-profit",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("percentage2",4.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("contribution-to-profit-mult-p2",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("low-value",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TStrMd("share-capital-accounts","2081"),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("share-capital",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("percentage3",50.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("share-capital-mult-p3",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("high-value",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("last-adjustment",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("total-value",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("essential-income-error",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TStrMd("deviation-description-essential",""),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("max-dividend",5.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("max",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("medium-dividend",15.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("medium",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("min-dividend",50.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("min",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TStrMd("deviation-description-limits",""),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("balance-sheet-total",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("balance-sheet-total-adjustment",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("adjusted-balance-sheet-total",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("percentage4",10.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("percentage-of-adjusted-balance-sheet-total",10.0),true);
  AptaMd.AddModel(new MvModelUnit.TFloatMd("essential-post",0.0),true);
  AptaMd.AddModel(new MvModelUnit.TStrMd("deviation-description-post",""),true);
}

}


/// <summary>
/// ShowDlg passes a null owner, so the form is freed explicitly there.
/// </summary>
public TAptaForm(System.ComponentModel.Component AOwner) : base(AOwner)
{
}/*simple design constructor*/



/// <summary>
/// Returns the key ratio manager's value for Term between the two dates, or 0 when either date is
/// the zero TDateTime, without asking the manager.
/// </summary>
private static double GetKeyRatioValue(TAptaForm Self, TDateTime StartDate, TDateTime EndDate, string Term)/*Local Method*/
{
double Result;
if (StartDate != (TDateTime)0 && EndDate != (TDateTime)0) {
  Result = (((object)Self.FAppStorageUnit) as AuditStorageUnit.TAuditStorageUnit).KeyRatioManager.GetValueForYearAndTerm(StartDate,EndDate,Term);
}
else {
Result = 0;
}

return Result;
}

static TAptaForm()
{
// Forces the unit's class constructor to run before this type is first used.
RuntimeHelpers.RunClassConstructor(typeof(ZalteVan.Units.ZalteVan).TypeHandle);
	}
}
}
