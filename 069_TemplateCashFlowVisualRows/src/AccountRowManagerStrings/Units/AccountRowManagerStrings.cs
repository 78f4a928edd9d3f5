/*
 * Declares the resource keys for the account row manager's texts. Every constant carries
 * TResourceKeyString, and its value is "AccountRowManagerStrings:" followed by the constant's own
 * name. Callers pass a key, together with typeof(AccountRowManagerStrings), to
 * Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d and keep the string it returns;
 * AccountRowManagerTypes does this to build ARMKindStrings. The static constructor only forces the
 * System class constructor and then calls the empty Initialize.
 */
namespace AccountRowManagerStrings.Units {
  using Borland.Delphi;
  using System.Runtime.CompilerServices;

  public sealed partial class AccountRowManagerStrings {

    /// <summary>
    /// RunClassConstructor for this same type returns without running it again, because its class
    /// constructor is already under way. The call that does any work forces the Borland.Delphi
    /// System class constructor before Initialize runs.
    /// </summary>
    static AccountRowManagerStrings() {
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }

    /// <summary>
    /// Each key is const, so its value is copied into calling code when that code is built; a
    /// changed value reaches other assemblies only after they are rebuilt. Callers pass on the key
    /// string, not the C# name, so SumRowLabelCaption sends
    /// "AccountRowManagerStrings:SumRowLabelCaption".
    /// </summary>
    [TResourceKeyString]
    public const string SumRowLabelCaption = @"AccountRowManagerStrings:SumRowLabelCaption";
    
    [TResourceKeyString]
    public const string TotalSumRowLabelCaption = @"AccountRowManagerStrings:TotalSumRowLabelCaption";
    
    [TResourceKeyString]
    public const string RowWithoutCaption = @"AccountRowManagerStrings:RowWithoutCaption";
    
    [TResourceKeyString]
    public const string HeaderWithoutCaption = @"AccountRowManagerStrings:HeaderWithoutCaption";
    
    [TResourceKeyString]
    public const string SumWithoutCaption = @"AccountRowManagerStrings:SumWithoutCaption";
    
    [TResourceKeyString]
    public const string SplitCaptionFromRow = @"AccountRowManagerStrings:SplitCaptionFromRow";
    
    [TResourceKeyString]
    public const string SplitCaptionToRow = @"AccountRowManagerStrings:SplitCaptionToRow";
    
    [TResourceKeyString]
    public const string SplitCaptionUnknownRow = @"AccountRowManagerStrings:SplitCaptionUnknownRow";
    
    /// <summary>
    /// NoRowSelectedForRoundRow, AskToSelectRoundRow, NotAIntervalRowSelectedForRoundRow and
    /// RoundRowCaption make up the round-row group. The three YearNetProfitLoss keys further down
    /// follow the same pattern as the first three.
    /// </summary>
    [TResourceKeyString]
    public const string NoRowSelectedForRoundRow = @"AccountRowManagerStrings:NoRowSelectedForRoundRow";
    
    [TResourceKeyString]
    public const string AskToSelectRoundRow = @"AccountRowManagerStrings:AskToSelectRoundRow";
    
    [TResourceKeyString]
    public const string NotAIntervalRowSelectedForRoundRow = @"AccountRowManagerStrings:NotAIntervalRowSelectedForRoundRow";
    
    [TResourceKeyString]
    public const string RoundRowCaption = @"AccountRowManagerStrings:RoundRowCaption";
    
    /// <summary>
    /// These two template version keys are separate from ToOldVersionErrorStr further down. Each
    /// value repeats its constant's spelling exactly.
    /// </summary>
    [TResourceKeyString]
    public const string NewerVersionTemplateError = @"AccountRowManagerStrings:NewerVersionTemplateError";
    
    [TResourceKeyString]
    public const string ToOldVersionTemplateError = @"AccountRowManagerStrings:ToOldVersionTemplateError";
    
    /// <summary>
    /// Three header keys, declared in this-year, difference, last-year order. Nothing here ties
    /// that order to any column order.
    /// </summary>
    [TResourceKeyString]
    public const string ThisYearValueHeader = @"AccountRowManagerStrings:ThisYearValueHeader";
    
    [TResourceKeyString]
    public const string DifferenceValueHeader = @"AccountRowManagerStrings:DifferenceValueHeader";
    
    [TResourceKeyString]
    public const string LastYearValueHeader = @"AccountRowManagerStrings:LastYearValueHeader";
    
    [TResourceKeyString]
    public const string SplitRowAmountError = @"AccountRowManagerStrings:SplitRowAmountError";
    
    [TResourceKeyString]
    public const string RemoveRowQuestion = @"AccountRowManagerStrings:RemoveRowQuestion";
    
    [TResourceKeyString]
    public const string RemoveRowQuestionInfo = @"AccountRowManagerStrings:RemoveRowQuestionInfo";
    
    /// <summary>
    /// Six menu caption keys, in two parallel sets of three. The first set covers split rows and
    /// the second set has Account in each name.
    /// </summary>
    [TResourceKeyString]
    public const string SplitRowMenuCaption = @"AccountRowManagerStrings:SplitRowMenuCaption";
    
    [TResourceKeyString]
    public const string EditSplitRowMenuCaption = @"AccountRowManagerStrings:EditSplitRowMenuCaption";
    
    [TResourceKeyString]
    public const string RemoveSplitMenuCaption = @"AccountRowManagerStrings:RemoveSplitMenuCaption";
    
    [TResourceKeyString]
    public const string SplitAccountRowMenuCaption = @"AccountRowManagerStrings:SplitAccountRowMenuCaption";
    
    [TResourceKeyString]
    public const string EditSplitAccountRowMenuCaption = @"AccountRowManagerStrings:EditSplitAccountRowMenuCaption";
    
    [TResourceKeyString]
    public const string RemoveSplitAccountMenuCaption = @"AccountRowManagerStrings:RemoveSplitAccountMenuCaption";
    
    [TResourceKeyString]
    public const string InvalidValueThisYear = @"AccountRowManagerStrings:InvalidValueThisYear";
    
    [TResourceKeyString]
    public const string InvalidValueLastYear = @"AccountRowManagerStrings:InvalidValueLastYear";
    
    [TResourceKeyString]
    public const string AccountOnMultipleRows = @"AccountRowManagerStrings:AccountOnMultipleRows";
    
    [TResourceKeyString]
    public const string AccountOnMultipleRowsWithValue = @"AccountRowManagerStrings:AccountOnMultipleRowsWithValue";
    
    [TResourceKeyString]
    public const string AskToSelectYearNetProfitLossRowRow = @"AccountRowManagerStrings:AskToSelectYearNetProfitLossRowRow";
    
    [TResourceKeyString]
    public const string NotAIntervalRowSelectedForYearNetProfitLossRow = @"AccountRowManagerStrings:NotAIntervalRowSelectedForYearNetProfitLossRow";
    
    [TResourceKeyString]
    public const string NoRowSelectedForYearNetProfitLossRow = @"AccountRowManagerStrings:NoRowSelectedForYearNetProfitLossRow";
    
    /// <summary>
    /// Account counterparts of SplitCaptionFromRow and SplitCaptionToRow; no account counterpart of
    /// SplitCaptionUnknownRow is declared.
    /// </summary>
    [TResourceKeyString]
    public const string SplitAccountCaptionFromRow = @"AccountRowManagerStrings:SplitAccountCaptionFromRow";
    
    [TResourceKeyString]
    public const string SplitAccountCaptionToRow = @"AccountRowManagerStrings:SplitAccountCaptionToRow";
    
    /// <summary>
    /// Despite the Str suffix, these balance keys and AdjustCashFlowStr are keys like the rest, not
    /// display text.
    /// </summary>
    [TResourceKeyString]
    public const string ClosingBalanceStr = @"AccountRowManagerStrings:ClosingBalanceStr";
    
    [TResourceKeyString]
    public const string ChangeBalanceStr = @"AccountRowManagerStrings:ChangeBalanceStr";
    
    [TResourceKeyString]
    public const string OpeningBalanceStr = @"AccountRowManagerStrings:OpeningBalanceStr";
    
    [TResourceKeyString]
    public const string BalanceStr = @"AccountRowManagerStrings:BalanceStr";
    
    [TResourceKeyString]
    public const string AdjustCashFlowStr = @"AccountRowManagerStrings:AdjustCashFlowStr";
    
    /// <summary>
    /// Three storage description keys whose names differ only by a Model or Visual prefix.
    /// </summary>
    [TResourceKeyString]
    public const string AccountRowModelManagerStorageDescription = @"AccountRowManagerStrings:AccountRowModelManagerStorageDescription";
    
    [TResourceKeyString]
    public const string AccountRowManagerStorageDescription = @"AccountRowManagerStrings:AccountRowManagerStorageDescription";
    
    [TResourceKeyString]
    public const string VisualAccountRowManagerStorageDescription = @"AccountRowManagerStrings:VisualAccountRowManagerStorageDescription";
    
    /// <summary>
    /// These three keys are resolved once into AccountRowManagerTypes.ARMKindStrings, in the order
    /// Other, Incomestatement, BalanceSheet. The order of that array, not the order here, decides
    /// which index gives which text.
    /// </summary>
    [TResourceKeyString]
    public const string ARMKind_Other = @"AccountRowManagerStrings:ARMKind_Other";
    
    [TResourceKeyString]
    public const string ARMKind_Incomestatement = @"AccountRowManagerStrings:ARMKind_Incomestatement";
    
    [TResourceKeyString]
    public const string ARMKind_BalanceSheet = @"AccountRowManagerStrings:ARMKind_BalanceSheet";
    
    /// <summary>
    /// The remaining keys follow the same pattern. NoRoundRowSelectedStr and
    /// AllYearsRoundRowSelectedStr are further round-row keys.
    /// </summary>
    [TResourceKeyString]
    public const string NoTemplateToSave = @"AccountRowManagerStrings:NoTemplateToSave";
    
    [TResourceKeyString]
    public const string ToOldVersionErrorStr = @"AccountRowManagerStrings:ToOldVersionErrorStr";
    
    [TResourceKeyString]
    public const string ImportErrorStr = @"AccountRowManagerStrings:ImportErrorStr";
    
    [TResourceKeyString]
    public const string SelectRowAttributeColumnCaptionStr = @"AccountRowManagerStrings:SelectRowAttributeColumnCaptionStr";
    
    [TResourceKeyString]
    public const string NoRoundRowSelectedStr = @"AccountRowManagerStrings:NoRoundRowSelectedStr";
    
    [TResourceKeyString]
    public const string AllYearsRoundRowSelectedStr = @"AccountRowManagerStrings:AllYearsRoundRowSelectedStr";
    
    [TResourceKeyString]
    public const string HideTreeColumnStr = @"AccountRowManagerStrings:HideTreeColumnStr";
}
}
