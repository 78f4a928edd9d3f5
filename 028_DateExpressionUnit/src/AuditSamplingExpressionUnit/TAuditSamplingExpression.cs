/*
 * Applies one audit sampling method, chosen by FOperator, to a list of journal entry results, and
 * describes the method and its outcome in Swedish text. Evaluate records journal-entry and
 * ledger-entry counts before and after it calls the method routine. ExpressionAsText reads those
 * recorded counts together with the sample parameters, so a detailed description reflects the most
 * recent Evaluate call. Monetary unit sampling keeps its random start and journal-entry sampling
 * keeps its random seed, both here and in the ITaNotifyApp passed in. When the query is rerun by a
 * resort action the stored value is read back instead of drawn anew. Read and Write persist the
 * operator and its one numeric parameter as XML attributes.
 */
namespace AuditSamplingExpressionUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using TaExpressionUnit;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    using Math = Borland.Vcl.Units.Math;
    using XmlUnit;
    using RanmarUnit;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using JournalEntryStatementResultItemUnit;
    using JournalEntryStatementResultUnit;
    using JournalEntryTestUnit;
    using SortedObjectListUnit;
    using TransactionAnalysisTypes;
    
    /// <summary>
    /// Expression of type etAuditSampling holding the sampling settings and the results of the last
    /// evaluation. A new instance has no operator, so Evaluate does nothing until Operator is set
    /// directly or loaded by Read.
    /// </summary>
    [TUnitName("AuditSamplingExpressionUnit")]
    public class TAuditSamplingExpression : TTaExpression
    {
        /// <summary>
        /// Selected sampling method. oieNoExpression marks the expression as empty, and
        /// ContainsSomething, Evaluate and ExpressionAsText all test for it.
        /// </summary>
        internal TaExpressionUnit.TOperatorInExpression FOperator;
        /// <summary>
        /// Amount step for monetary unit sampling, in whole currency units, persisted as
        /// AmountInterval only when FOperator is oieMonetaryUnitSampling. It limits the range of
        /// the random start, and each chosen ledger entry moves the selection threshold forward by
        /// this amount or a multiple of it.
        /// </summary>
        internal int FSampleAmountInterval;
        /// <summary>
        /// Desired number of items for the count-based methods, persisted as SampleCount for the
        /// ledger-entry, journal-entry and journal-entry-group operators. In journal-entry sampling
        /// it is the number of journal entry results that remain after Evaluate.
        /// </summary>
        internal int FSampleCount;
        /// <summary>
        /// Random starting amount used by the last monetary unit sampling run and shown in the
        /// detailed description. It is copied to AppData when drawn, and copied back from AppData
        /// on a resort rerun.
        /// </summary>
        internal int FMUSRandomStartWhenLastEvaluated;
        /// <summary>
        /// Seed given to the TRanmar generator in the last journal-entry sampling run, copied to or
        /// from AppData in the same way as the random start.
        /// </summary>
        internal int FRandomizeSeedWhenLastEvaluated;
        /// <summary>
        /// Journal entry result count after the last Evaluate. The journal-entry description
        /// compares it with the before count to report how many results were left out.
        /// </summary>
        internal int FJournalEntryCountAfterAuditSamplingWhenLastEvaluated;
        /// <summary>
        /// Journal entry result count taken at the start of the last Evaluate, before the sampling
        /// routine ran.
        /// </summary>
        internal int FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated;
        /// <summary>
        /// Ledger-entry count after the last Evaluate, used by the monetary unit and ledger-entry
        /// descriptions. A value of zero also suppresses the random start line.
        /// </summary>
        internal int FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated;
        /// <summary>
        /// Ledger-entry count taken before sampling. The descriptions use it as the total the
        /// sample was drawn from and in the singular or plural tests.
        /// </summary>
        internal int FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated;
        /// <summary>
        /// Pending special create-and-edit query kind, where scaeqNone means none is pending. It is
        /// separate from the sampling settings, and EmptyExpression leaves it as it is.
        /// </summary>
        internal TSpecialCreateAndEditQuery FSpecialCreateAndEditQueryThatHasNotBeenShown;
        
        public TAuditSamplingExpression() :
                base(TaExpressionUnit.TExpressionType.etAuditSampling)
        {
            // Starting with no operator keeps ContainsSomething false, so Evaluate leaves a result
            // list untouched until a method is chosen.
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FSpecialCreateAndEditQueryThatHasNotBeenShown = TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone;
        }
        
        /// <summary>
        /// The list is passed by reference because journal-entry sampling can replace it with a new
        /// list. The before counts are taken first and the after counts last, so the after values
        /// come from whichever list the parameter refers to once the routine returns.
        /// </summary>
        public void Evaluate(TaStatementUnit.ITaNotifyApp AppData, ref JournalEntryStatementResultItemUnit.TJournalEntryResultList AJournalEntryStatementResult)
        {
            // With no operator the recorded counts keep the values from the previous evaluation,
            // and the list is not changed.
            if (ContainsSomething())
            {
                FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated = AJournalEntryStatementResult.Count;
                // The same helper computes the ledger-entry count before and after sampling, so
                // the two numbers in the description are comparable.
                FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated = JournalEntryStatementResultUnit.TJournalEntryStatementResult.LedgerEntriesToShowWhenNotWholeJournalEntriesShallBeShownCount(AJournalEntryStatementResult);
                // Only the monetary unit and journal-entry routines receive AppData and the list;
                // the other three routines are called without arguments.
                switch (FOperator)
                {
                    case TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling:
                        MonetaryUnitSampling(AppData, this, ref AJournalEntryStatementResult);
                        break;
                    case TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling:
                        NJMonetaryUnitSampling();
                        break;
                    case TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling:
                        LEPhysicalUnitSampling();
                        break;
                    case TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling:
                        JEPhysicalUnitSampling(AppData, ref AJournalEntryStatementResult, this);
                        break;
                    case TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling:
                        JEGPhysicalUnitSampling();
                        break;
                    default:
                        // Operators without a case here, such as the other ledger-entry variants
                        // that Read accepts, reach this call. The after counts below are still
                        // recorded.
                        Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in TAuditSamplingExpression.Evaluate. Code for this audit sampling expression is missing.", "B:\\OP\\Finance\\TransactionAnalysis\\AuditSamplingExpressionUnit.pas", 525);
                        break;
                }
                // Read from the list the reference points to now, which may be a different object
                // than at the start.
                FJournalEntryCountAfterAuditSamplingWhenLastEvaluated = AJournalEntryStatementResult.Count;
                FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated = JournalEntryStatementResultUnit.TJournalEntryStatementResult.LedgerEntriesToShowWhenNotWholeJournalEntriesShallBeShownCount(AJournalEntryStatementResult);
            }
        }
        
        /// <summary>
        /// True for every operator other than oieNoExpression, including operators for which
        /// Evaluate has no case.
        /// </summary>
        public bool ContainsSomething()
        {
            return FOperator != TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        }
        
        /// <param name="AExtensive">
        /// applies for report
        /// </param>
        public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [DefaultParameterValue(false)] [Optional] bool AExtensive)
        {
            // Builds the method text from FOperator and its parameter. With AExtensive the parts
            // are indented, and most methods add a paragraph on how many items the last Evaluate
            // kept. Singular or plural wording comes from comparing each count with 1: an interval
            // of 1 gives krona and 2 gives kronor, and a count other than 1 gets the suffix "
            // stycken".
            string result;
            // Each case sets result and then continues to the final wrapping step after the
            // switch; only the default case returns early.
            switch (FOperator)
            {
                case TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling:
                    // Monetary unit sampling text has three parts: a method line, an amount
                    // interval line and, in extensive mode, a selection paragraph built from the
                    // ledger-entry counts and the random start.
                    result = "Metod:" + "\r\n" + "Monetary unit sampling.";
                    if (AExtensive)
                    {
                        // Indenting here, before anything is appended, shifts only the method
                        // lines. Every later part is indented on its own before it is joined.
                        result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(result, false, 2);
                    }
                    string MonetaryUnitSamplingAmountIntervalString;
                    if (FSampleAmountInterval != 1)
                    {
                        MonetaryUnitSamplingAmountIntervalString = "kronor";
                    }
                    else
                    {
                        MonetaryUnitSamplingAmountIntervalString = "krona";
                    }
                    // The integer interval is cast to Currency so that AmountShowFormat formats it
                    // as a money amount, followed by the unit word chosen above.
                    string MonetaryUnitSamplingSubstring = "Beloppsintervall" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat((Borland.Delphi.Currency)FSampleAmountInterval, false, true) + " " + MonetaryUnitSamplingAmountIntervalString + ".";
                    if (AExtensive)
                    {
                        result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(MonetaryUnitSamplingSubstring, false, 2);
                    }
                    else
                    {
                        result = result + "\r\n" + MonetaryUnitSamplingSubstring;
                    }
                    if (AExtensive)
                    {
                        string EntriesString;
                        // The suffix follows the before count and the noun follows the after
                        // count, so each number in the sentence gets its own singular or plural
                        // form.
                        if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                        {
                            EntriesString = " stycken";
                        }
                        else
                        {
                            EntriesString = SysUtils.EmptyStr;
                        }
                        string TransactionsString;
                        if (FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated != 1)
                        {
                            TransactionsString = "transaktioner";
                        }
                        else
                        {
                            TransactionsString = "transaktion";
                        }
                        // Three outcomes are possible. Fewer ledger entries after than before
                        // gives the chosen and left-out numbers; equal counts report that all were
                        // kept; more after than before adds no selection paragraph. Example: 40
                        // before and 12 after gives 12 chosen from 40 and 28 not taken.
                        if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated > FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated)
                        {
                            string SecondNotChosenLedgerEntryCountString;
                            if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated - FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated != 1)
                            {
                                SecondNotChosenLedgerEntryCountString = " stycken";
                            }
                            else
                            {
                                SecondNotChosenLedgerEntryCountString = SysUtils.EmptyStr;
                            }
                            result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated) + " " + TransactionsString + " " + "valdes ut bland" + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + EntriesString + "," + "\r\n" + "d.v.s." + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated - FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated) + SecondNotChosenLedgerEntryCountString + " " + "togs inte med i urvalet" + ".", false, 2);
                        }
                        else
                        {
                            if (FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated == FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated)
                            {
                                MonetaryUnitSamplingSubstring = "Detta urval" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated) + " " + TransactionsString + " " + "valdes ut bland" + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + EntriesString;
                                // With exactly one ledger entry the all-kept remark goes in
                                // parentheses on the same line. Otherwise it follows a comma on a
                                // new line.
                                if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                                {
                                    MonetaryUnitSamplingSubstring = MonetaryUnitSamplingSubstring + ",";
                                    MonetaryUnitSamplingSubstring = MonetaryUnitSamplingSubstring + "\r\n" + "d.v.s. alla togs med i urvalet" + ".";
                                }
                                else
                                {
                                    MonetaryUnitSamplingSubstring = MonetaryUnitSamplingSubstring + " " + "(d.v.s. alla togs med i urvalet)" + ".";
                                }
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(MonetaryUnitSamplingSubstring, false, 2);
                            }
                        }
                        // The random start line appears only when at least one ledger entry
                        // remained after the last evaluation. It passes through IndentString twice
                        // with different second arguments.
                        if (FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated != 0)
                        {
                            result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("(Slumpmässigt vald startkrona" + ": " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FMUSRandomStartWhenLastEvaluated) + "." + ")", false, 2), true, 2);
                        }
                    }
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling:
                    // This case and the ledger-entry case below compare the ledger-entry counts
                    // with FSampleCount, not with an amount interval.
                    result = "Metod:" + "\r\n" + "Monetary unit sampling à la Nordhavn Förlag.";
                    if (AExtensive)
                    {
                        result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(result, false, 2);
                    }
                    // The same variable is reused below for the before count, once the
                    // desired-count line has been built.
                    string TransactionCountString;
                    if (FSampleCount != 1)
                    {
                        TransactionCountString = " stycken";
                    }
                    else
                    {
                        TransactionCountString = SysUtils.EmptyStr;
                    }
                    MonetaryUnitSamplingSubstring = "Önskat antal transaktioner" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount) + TransactionCountString + ".";
                    if (AExtensive)
                    {
                        result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(MonetaryUnitSamplingSubstring, false, 2);
                    }
                    else
                    {
                        result = result + "\r\n" + MonetaryUnitSamplingSubstring;
                    }
                    if (AExtensive)
                    {
                        if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                        {
                            TransactionCountString = " stycken";
                        }
                        else
                        {
                            TransactionCountString = SysUtils.EmptyStr;
                        }
                        // When the before count is not larger than the after count, two texts
                        // remain: the list already held exactly FSampleCount, or it held fewer.
                        // Example: FSampleCount 50 with 45 ledger entries before gives "Samtliga
                        // 45 stycken (5 för få)".
                        if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated > FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated)
                        {
                            string LedgerEntryCountString;
                            if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated - FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated != 1)
                            {
                                LedgerEntryCountString = " stycken";
                            }
                            else
                            {
                                LedgerEntryCountString = SysUtils.EmptyStr;
                            }
                            result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Önskat antal transaktioner valdes ut bland " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + "," + "\r\n" + "d.v.s." + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated - FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated) + LedgerEntryCountString + " " + "togs inte med i urvalet" + ".", false, 2);
                        }
                        else
                        {
                            if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated == FSampleCount)
                            {
                                // The equal case states that the list already had the desired
                                // number, so none were dropped.
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Önskat antal transaktioner valdes ut bland " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + "," + "\r\n" + "d.v.s. det var redan önskat antal" + ".", false, 2);
                            }
                            else
                            {
                                string MissingSampleLedgerEntryCountString;
                                // The shortfall is FSampleCount minus the before count, and the
                                // wording changes when exactly one item was short.
                                if (FSampleCount - FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                                {
                                    MissingSampleLedgerEntryCountString = "för få";
                                }
                                else
                                {
                                    MissingSampleLedgerEntryCountString = "för lite";
                                }
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Färre transaktioner än det önskade antalet fanns." + "\r\n" + "Samtliga " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + " " + "(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount - FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + " " + MissingSampleLedgerEntryCountString + ")" + " " + "togs med i urvalet" + ".", false, 2);
                            }
                        }
                    }
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling:
                    // The layout matches the preceding case and differs only in the method name
                    // line.
                    result = "Metod:" + "\r\n" + "Slumpmässigt transaktionsurval.";
                    if (AExtensive)
                    {
                        result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(result, false, 2);
                    }
                    if (FSampleCount != 1)
                    {
                        TransactionCountString = " stycken";
                    }
                    else
                    {
                        TransactionCountString = SysUtils.EmptyStr;
                    }
                    MonetaryUnitSamplingSubstring = "Önskat antal transaktioner" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount) + TransactionCountString + ".";
                    if (AExtensive)
                    {
                        result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(MonetaryUnitSamplingSubstring, false, 2);
                    }
                    else
                    {
                        result = result + "\r\n" + MonetaryUnitSamplingSubstring;
                    }
                    if (AExtensive)
                    {
                        if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                        {
                            TransactionCountString = " stycken";
                        }
                        else
                        {
                            TransactionCountString = SysUtils.EmptyStr;
                        }
                        if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated > FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated)
                        {
                            string LedgerEntryCountString;
                            if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated - FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated != 1)
                            {
                                LedgerEntryCountString = " stycken";
                            }
                            else
                            {
                                LedgerEntryCountString = SysUtils.EmptyStr;
                            }
                            result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Önskat antal transaktioner valdes ut bland " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + "," + "\r\n" + "d.v.s." + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated - FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated) + LedgerEntryCountString + " " + "togs inte med i urvalet" + ".", false, 2);
                        }
                        else
                        {
                            // A before count equal to FSampleCount is reported as already at the
                            // desired number; any other value here means fewer existed than
                            // requested.
                            if (FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated == FSampleCount)
                            {
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Önskat antal transaktioner valdes ut bland " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + "," + "\r\n" + "d.v.s. det var redan önskat antal" + ".", false, 2);
                            }
                            else
                            {
                                string MissingSampleLedgerEntryCountString;
                                if (FSampleCount - FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                                {
                                    MissingSampleLedgerEntryCountString = "för få";
                                }
                                else
                                {
                                    MissingSampleLedgerEntryCountString = "för lite";
                                }
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Färre transaktioner än det önskade antalet fanns." + "\r\n" + "Samtliga " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + " " + "(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount - FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated) + " " + MissingSampleLedgerEntryCountString + ")" + " " + "togs med i urvalet" + ".", false, 2);
                            }
                        }
                    }
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling:
                    // Journal-entry sampling reports from the journal-entry counts, which are the
                    // counts JEPhysicalUnitSampling changes.
                    result = "Metod:" + "\r\n" + "Slumpmässigt verifikationsurval.";
                    if (AExtensive)
                    {
                        result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(result, false, 2);
                    }
                    if (FSampleCount != 1)
                    {
                        TransactionCountString = " stycken";
                    }
                    else
                    {
                        TransactionCountString = SysUtils.EmptyStr;
                    }
                    // The desired count line names journal entries rather than transactions; the
                    // singular or plural suffix follows FSampleCount as in the other cases.
                    MonetaryUnitSamplingSubstring = "Önskat antal verifikationer" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount) + TransactionCountString + ".";
                    if (AExtensive)
                    {
                        result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(MonetaryUnitSamplingSubstring, false, 2);
                    }
                    else
                    {
                        result = result + "\r\n" + MonetaryUnitSamplingSubstring;
                    }
                    if (AExtensive)
                    {
                        if (FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                        {
                            TransactionCountString = " stycken";
                        }
                        else
                        {
                            TransactionCountString = SysUtils.EmptyStr;
                        }
                        // Example: 200 journal entries before and FSampleCount 20 gives "Önskat
                        // antal verifikationer valdes ut bland 200 stycken" with "180 stycken togs
                        // inte med i urvalet" on the next line.
                        if (FJournalEntryCountAfterAuditSamplingWhenLastEvaluated < FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated)
                        {
                            string JournalEntryCountString;
                            if (FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated - FJournalEntryCountAfterAuditSamplingWhenLastEvaluated != 1)
                            {
                                JournalEntryCountString = " stycken";
                            }
                            else
                            {
                                JournalEntryCountString = SysUtils.EmptyStr;
                            }
                            result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Önskat antal verifikationer valdes ut bland " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + "," + "\r\n" + "d.v.s." + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated - FJournalEntryCountAfterAuditSamplingWhenLastEvaluated) + JournalEntryCountString + " " + "togs inte med i urvalet" + ".", false, 2);
                        }
                        else
                        {
                            if (FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated == FSampleCount)
                            {
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Önskat antal verifikationer valdes ut bland " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + "," + "\r\n" + "d.v.s. det var redan önskat antal" + ".", false, 2);
                            }
                            else
                            {
                                string MissingSampleLedgerEntryCountString;
                                // Example: FSampleCount 30 with 29 journal entries before gives a
                                // shortfall of one, so the singular wording is used.
                                if (FSampleCount - FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated != 1)
                                {
                                    MissingSampleLedgerEntryCountString = "för få";
                                }
                                else
                                {
                                    MissingSampleLedgerEntryCountString = "för lite";
                                }
                                result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Detta urval" + ":" + "\r\n" + "Färre verifikationer än det önskade antalet fanns." + "\r\n" + "Samtliga " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated) + TransactionCountString + " " + "(" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount - FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated) + " " + MissingSampleLedgerEntryCountString + ")" + " " + "togs med i urvalet" + ".", false, 2);
                            }
                        }
                    }
                    break;
                case TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling:
                    // Journal-entry-group sampling shows only the method and desired count; no
                    // selection paragraph is added even in extensive mode.
                    result = "Metod:" + "\r\n" + "Slumpmässigt verifikationsgruppsurval.";
                    if (AExtensive)
                    {
                        result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(result, false, 2);
                    }
                    if (FSampleCount != 1)
                    {
                        TransactionCountString = " stycken";
                    }
                    else
                    {
                        TransactionCountString = SysUtils.EmptyStr;
                    }
                    MonetaryUnitSamplingSubstring = "Önskat antal verifikationsgrupper" + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.NumberShowFormat(FSampleCount) + TransactionCountString + ".";
                    if (AExtensive)
                    {
                        result = result + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(MonetaryUnitSamplingSubstring, false, 2);
                    }
                    else
                    {
                        result = result + "\r\n" + MonetaryUnitSamplingSubstring;
                    }
                    break;
                default:
                    // Returns the text for oieNoExpression directly and so skips the outer heading
                    // that every other operator receives below.
                    result = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(int)TaExpressionUnit.TOperatorInExpression.oieNoExpression, 0];
                    return result;
            }
            if (AExtensive)
            {
                // The heading goes above the already indented parts, and the whole block is
                // indented once more, so extensive text has one more level than the parts built in
                // each case.
                result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString("Slumpmässigt urval" + ":" + "\r\n" + result, false, 2);
            }
            return result;
        }
        
        /// <summary>
        /// Loads the base expression, then the operator, then the one parameter attribute that
        /// belongs to that operator's group. Fields for parameters that are not read keep their
        /// current values. The grouping and attribute names must match Write, or a saved expression
        /// reloads without its parameter.
        /// </summary>
        public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber)
        {
            base.Read(AExpressionNode, VersionNumber);
            // The stored integer is cast straight to the enumeration, so the numeric values of the
            // operators must stay stable for saved files to load.
            FOperator = (TaExpressionUnit.TOperatorInExpression)TXml.IntegerAttr(TXml.k.fy, AExpressionNode, "Operator");
			TaExpressionUnit.TOperatorInExpression ReadOperator = FOperator;
			// case oieMonetaryUnitSampling:
			if(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling)
			{
				// Only monetary unit sampling stores an amount interval; FSampleCount is left as
				// it was.
				FSampleAmountInterval = TXml.IntegerAttr(TXml.k.fy, AExpressionNode, "AmountInterval");
			}
			else //case oieLEPhysicalUnitSampling,oieLENHypergeometricUnitSampling,oieLERandomUnitSampling,oieLENRandomUnitSampling,oieLEPPSRandomUnitSampling,oieJEPhysicalUnitSampling,oieJEGPhysicalUnitSampling:
			if((ReadOperator==TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieLENHypergeometricUnitSampling)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieLERandomUnitSampling)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieLENRandomUnitSampling)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieLEPPSRandomUnitSampling)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling))
			{
				// Several operators without a case in Evaluate still store and load their
				// SampleCount here.
				FSampleCount = TXml.IntegerAttr(TXml.k.fy, AExpressionNode, "SampleCount");
			}
			else //case oieNoExpression,oieNJMonetaryUnitSampling:
			if((ReadOperator==TaExpressionUnit.TOperatorInExpression.oieNoExpression)||
				(ReadOperator==TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling))
			{
			}
			else
			{
				// Reached by any operator outside the three groups above; the operator field has
				// already been assigned by then.
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in TAuditSamplingExpression.Read. Code for this audit sampling expression is missing.", "B:\\OP\\Finance\\TransactionAnalysis\\AuditSamplingExpressionUnit.pas", 1372);
			}
            
        }
        
        /// <summary>
        /// Mirrors Read: it writes the base attributes and the operator as an integer, then
        /// AmountInterval or SampleCount according to the operator group. No parameter is written
        /// for oieNoExpression or oieNJMonetaryUnitSampling.
        /// </summary>
        public override void Write(Borland.Vcl.IXMLNode AExpressionNode)
        {
            base.Write(AExpressionNode);
            TXml.AddIntegerAttr(TXml.k.fy, AExpressionNode, "Operator", (int)FOperator);
			TaExpressionUnit.TOperatorInExpression WrittenOperator = FOperator;
			// case oieMonetaryUnitSampling:
			if(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling)
			{
				// Written under the same attribute name and operator condition that Read uses to
				// load FSampleAmountInterval.
				TXml.AddIntegerAttr(TXml.k.fy, AExpressionNode, "AmountInterval", FSampleAmountInterval);
			}
			else //case oieLEPhysicalUnitSampling,oieLENHypergeometricUnitSampling,oieLERandomUnitSampling,oieLENRandomUnitSampling,oieLEPPSRandomUnitSampling,oieJEPhysicalUnitSampling,oieJEGPhysicalUnitSampling:
			if((WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieLENHypergeometricUnitSampling)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieLERandomUnitSampling)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieLENRandomUnitSampling)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieLEPPSRandomUnitSampling)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling))
			{
				// The operator set here must stay identical to the one in Read so each saved
				// SampleCount is loaded back.
				TXml.AddIntegerAttr(TXml.k.fy, AExpressionNode, "SampleCount", FSampleCount);
			}
			else //case oieNoExpression,oieNJMonetaryUnitSampling:
			if((WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieNoExpression)||
				(WrittenOperator==TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling))
			{
			}
			else
			{
				// Reached by any operator outside the three groups, after the operator attribute
				// has already been added.
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in TAuditSamplingExpression.Write. Code for this audit sampling expression is missing.", "B:\\OP\\Finance\\TransactionAnalysis\\AuditSamplingExpressionUnit.pas", 1410);
			}
        }
        
        /// <summary>
        /// Resets the settings so that ContainsSomething becomes false. The last-evaluation counts,
        /// random start, seed and special query marker keep their values.
        /// </summary>
        public void EmptyExpression()
        {
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FSampleAmountInterval = 0;
            FSampleCount = 0;
        }
        
        /// <summary>
        /// Stores the given query kind as pending; passing scaeqNone has the same effect as
        /// ClearSpecialCreateAndEditQueryExpression.
        /// </summary>
        public void SetExpressionToSpecialCreateAndEditQueryExpression(TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery)
        {
            FSpecialCreateAndEditQueryThatHasNotBeenShown = ASpecialCreateAndEditQuery;
        }
        
        public void ClearSpecialCreateAndEditQueryExpression()
        {
            FSpecialCreateAndEditQueryThatHasNotBeenShown = TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone;
        }
        
        /// <summary>
        /// True for every stored value other than scaeqNone.
        /// </summary>
        public bool IsSpecialCreateAndEditQueryExpression()
        {
            return FSpecialCreateAndEditQueryThatHasNotBeenShown != TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone;
        }
        
        #region Properties
        /// <summary>
        /// Browsable(false) keeps these properties out of designer property grids. The setters
        /// assign the fields directly, with no checks.
        /// </summary>
        [Browsable(false)]
        public TaExpressionUnit.TOperatorInExpression Operator
        {
            get
            {
                return FOperator;
            }
            set
            {
                FOperator = value;
            }
        }
        
        /// <summary>
        /// Monetary unit sampling reads this value as the random start range limit and as the
        /// threshold step, so it must be set before Evaluate.
        /// </summary>
        [Browsable(false)]
        public int SampleAmountInterval
        {
            get
            {
                return FSampleAmountInterval;
            }
            set
            {
                FSampleAmountInterval = value;
            }
        }
        
        /// <summary>
        /// Read by journal-entry sampling as the number of results to keep; a value at or above the
        /// list size leaves the list unchanged.
        /// </summary>
        [Browsable(false)]
        public int SampleCount
        {
            get
            {
                return FSampleCount;
            }
            set
            {
                FSampleCount = value;
            }
        }
        
        /// <summary>
        /// Setting this has no effect on the next monetary unit run, which overwrites it with a new
        /// draw or with AppData's value whenever the list is not empty.
        /// </summary>
        [Browsable(false)]
        public int MUSRandomStartWhenLastEvaluated
        {
            get
            {
                return FMUSRandomStartWhenLastEvaluated;
            }
            set
            {
                FMUSRandomStartWhenLastEvaluated = value;
            }
        }
        
        /// <summary>
        /// Overwritten by journal-entry sampling only when FSampleCount is below the list size.
        /// </summary>
        [Browsable(false)]
        public int RandomizeSeedWhenLastEvaluated
        {
            get
            {
                return FRandomizeSeedWhenLastEvaluated;
            }
            set
            {
                FRandomizeSeedWhenLastEvaluated = value;
            }
        }
        
        /// <summary>
        /// Evaluate overwrites this and the other three count properties on every call made with an
        /// operator set.
        /// </summary>
        [Browsable(false)]
        public int JournalEntryCountAfterAuditSamplingWhenLastEvaluated
        {
            get
            {
                return FJournalEntryCountAfterAuditSamplingWhenLastEvaluated;
            }
            set
            {
                FJournalEntryCountAfterAuditSamplingWhenLastEvaluated = value;
            }
        }
        
        [Browsable(false)]
        public int JournalEntryCountBeforeAuditSamplingWhenLastEvaluated
        {
            get
            {
                return FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated;
            }
            set
            {
                FJournalEntryCountBeforeAuditSamplingWhenLastEvaluated = value;
            }
        }
        
        [Browsable(false)]
        public int LedgerEntryCountAfterAuditSamplingWhenLastEvaluated
        {
            get
            {
                return FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated;
            }
            set
            {
                FLedgerEntryCountAfterAuditSamplingWhenLastEvaluated = value;
            }
        }
        
        [Browsable(false)]
        public int LedgerEntryCountBeforeAuditSamplingWhenLastEvaluated
        {
            get
            {
                return FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated;
            }
            set
            {
                FLedgerEntryCountBeforeAuditSamplingWhenLastEvaluated = value;
            }
        }
        
        [Browsable(false)]
        public TransactionAnalysisTypes.TSpecialCreateAndEditQuery SpecialCreateAndEditQueryThatHasNotBeenShown
        {
            get
            {
                return FSpecialCreateAndEditQueryThatHasNotBeenShown;
            }
            set
            {
                FSpecialCreateAndEditQueryThatHasNotBeenShown = value;
            }
        }
        #endregion Properties
        
        /// <summary>
        /// Static routine that receives the expression as Self. It marks ledger entries whose
        /// running absolute amount crosses a moving threshold, then removes every unmarked ledger
        /// entry from its journal entry. Journal entries left with no visible ledger entry are
        /// taken out of the list.
        /// </summary>
        private static void MonetaryUnitSampling(TaStatementUnit.ITaNotifyApp AppData, TAuditSamplingExpression Self, ref JournalEntryStatementResultItemUnit.TJournalEntryResultList AJournalEntryStatementResult)
        {
            int FairTie;
            // A separate list of wrapper objects for the visible ledger entries. It is marked as
            // owning its items and released in the finally block whether or not sampling
            // completes.
            TSortedObjectList ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown = JournalEntryStatementResultUnit.TJournalEntryStatementResult.GetLedgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown(AJournalEntryStatementResult);
            ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.OwnsObjects = true;
            try
            {
                TJournalEntryStatementResultItem JournalEntryStatementResultItem;
                Borland.Delphi.Currency SampleAmountIntervalHalfInterval;
                Borland.Delphi.Currency AbsLedgerEntryAmount;
                Borland.Delphi.Currency Sum;
                int NecessaryChosenLedgerEntryCount = ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.Count;
                // An empty result list or no visible ledger entries leaves everything unchanged,
                // including the stored random start.
                if ((AJournalEntryStatementResult.Count > 0) && (NecessaryChosenLedgerEntryCount > 0))
                {
                    //&Select the test ledger entries and delete the journal entries and journal lines not belonging to any of the test ledger entries.;
                    Sum = (Borland.Delphi.Currency)0;
                    // The first pass only finds how far the amounts reach. It stops once the
                    // running total meets the interval, so the total ends at or above the
                    // interval, or at the sum of all amounts if they never reach it.
                    for (FairTie = 0; FairTie <= ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.Count - 1; FairTie++)
                    {
                        // The absolute value makes negative and positive amounts count alike. The
                        // amount goes through double for System.Math.Abs and is cast back to
                        // Currency.
                        AbsLedgerEntryAmount = (Borland.Delphi.Currency)System.Math.Abs((double)((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.Amount);
                        Sum = Sum + AbsLedgerEntryAmount;
                        if (Sum >= (Borland.Delphi.Currency)Self.FSampleAmountInterval)
                        {
                            break;
                        }
                    }
                    // A fresh start is drawn unless the query is rerun by a resort action. In that
                    // case the start saved in AppData is reused, so the thresholds fall in the
                    // same places again.
                    if (!AppData.GetQueryRunByResortAction())
                    {
                        RanmarUnit.TRanmar.GetInstance().Randomize();
                        if (Sum >= (Borland.Delphi.Currency)Self.FSampleAmountInterval)
                        {
                            Self.FMUSRandomStartWhenLastEvaluated = RanmarUnit.TRanmar.GetInstance().RandomRange(1, Self.FSampleAmountInterval);
                        }
                        else
                        {
                            // When all amounts together stay below the interval, the start range
                            // is capped at the floor of their total, which keeps the start within
                            // reach of the running sum.
                            Self.FMUSRandomStartWhenLastEvaluated = RanmarUnit.TRanmar.GetInstance().RandomRange(1, Math.Floor((double)Sum));
                        }
                        // Saved to AppData so a later resort rerun can reuse it.
                        AppData.SetMUSRandomStartWhenLastEvaluated(Self.FMUSRandomStartWhenLastEvaluated);
                    }
                    else
                    {
                        Self.FMUSRandomStartWhenLastEvaluated = AppData.GetMUSRandomStartWhenLastEvaluated();
                    }
                    // Holds the next cumulative threshold, beginning at the random start; the
                    // running sum restarts at zero for the second pass.
                    SampleAmountIntervalHalfInterval = (Borland.Delphi.Currency)Self.FMUSRandomStartWhenLastEvaluated;
                    Sum = (Borland.Delphi.Currency)0;
                    JournalEntryTestUnit.TTaLedgerEntry LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown;
                    // Example with interval 1000, start 300 and absolute amounts 200, 150, 2500,
                    // 100 and 900: the running sums are 200, 350, 2850, 2950 and 3850. The second
                    // entry crosses 300 and moves the threshold to 1300. The third crosses 1300
                    // and, being over 1000, moves it by 2000 to 3300. The fourth stays below, and
                    // the fifth crosses 3300, so entries two, three and five are chosen.
                    for (FairTie = 0; FairTie <= ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.Count - 1; FairTie++)
                    {
                        AbsLedgerEntryAmount = (Borland.Delphi.Currency)System.Math.Abs((double)((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown.Amount);
                        Sum = Sum + AbsLedgerEntryAmount;
                        if (Sum >= SampleAmountIntervalHalfInterval)
                        {
                            ((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).Chosen = true;
                            if (AbsLedgerEntryAmount > (Borland.Delphi.Currency)Self.FSampleAmountInterval)
                            {
                                // For an amount above the interval, the threshold jumps by whole
                                // multiples of the interval and then steps on until it passes the
                                // running sum. One large amount therefore marks its ledger entry
                                // once, however many thresholds it spans.
                                SampleAmountIntervalHalfInterval = SampleAmountIntervalHalfInterval + (Borland.Delphi.Currency)(Math.Floor(AbsLedgerEntryAmount / (Borland.Delphi.Currency)Self.FSampleAmountInterval) * Self.FSampleAmountInterval);
                                while (SampleAmountIntervalHalfInterval <= Sum)
                                {
                                    SampleAmountIntervalHalfInterval = SampleAmountIntervalHalfInterval + (Borland.Delphi.Currency)Self.FSampleAmountInterval;
                                }
                            }
                            else
                            {
                                // An amount no larger than the interval advances the threshold by
                                // a single interval.
                                SampleAmountIntervalHalfInterval = SampleAmountIntervalHalfInterval + (Borland.Delphi.Currency)Self.FSampleAmountInterval;
                            }
                        }
                    }
                    // The third pass applies the marks. Chosen ledger entries are added to their
                    // journal entry's audit sampling collection; every other one is removed from
                    // that journal entry's visible ledger entries.
                    for (FairTie = 0; FairTie <= ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.Count - 1; FairTie++)
                    {
                        JournalEntryStatementResultItem = ((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).JournalEntryStatementResultItemItBelongsTo;
                        if (((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).Chosen)
                        {
                            JournalEntryStatementResultItem.AuditSamplingExpressionLedgerEntryCollection.Add(((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                        }
                        else
                        {
                            LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown = ((JournalEntryStatementResultUnit.TLedgerEntryInJournalEntryStatementResult)ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.get_Items(FairTie)).LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown;
                            JournalEntryStatementResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Remove(LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                            if (JournalEntryStatementResultItem.LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShownCollection.Count == 0)
                            {
                                // A journal entry left with no visible ledger entries is taken out
                                // of the result list with Extract, and its other collections are
                                // not touched.
                                AJournalEntryStatementResult.Extract(JournalEntryStatementResultItem);
                            }
                            else
                            {
                                // Otherwise the unchosen ledger entry is also removed from the
                                // journal entry's other ledger entry collections, so that only the
                                // visible ones are left in them.
                                JournalEntryStatementResultItem.LedgerEntryCollection.Remove(LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                                JournalEntryStatementResultItem.SecondLedgerEntryList.Remove(LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                                JournalEntryStatementResultItem.LERelationshipExprContraAccountLEList.Extract(LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                                JournalEntryStatementResultItem.JournalEntryRelationshipExpressionLedgerEntryCollection.Remove(LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                                JournalEntryStatementResultItem.SizeSamplingExpressionLedgerEntryCollection.Remove(LedgerEntryToShowWhenNotWholeJournalEntriesShallBeShown);
                            }
                        }
                    }
                }
            }
            finally
            {
                ledgerEntriesToShowWhenNotWholeJournalEntriesShallBeShown.Free();
            }
        }
        
        private static void NJMonetaryUnitSampling()
        {
        }
        
        private static void LEPhysicalUnitSampling()
        {
        }
        
        /// <summary>
        /// Keeps FSampleCount randomly picked journal entry results and drops the rest. When the
        /// list already holds FSampleCount or fewer, nothing changes and the stored seed is not
        /// updated.
        /// </summary>
        private static void JEPhysicalUnitSampling(TaStatementUnit.ITaNotifyApp AppData, ref JournalEntryStatementResultItemUnit.TJournalEntryResultList AJournalEntryStatementResult, TAuditSamplingExpression Self)
        {
            JournalEntryStatementResultItemUnit.TJournalEntryResultList SelectedJournalEntryStatementResult;
            if (Self.FSampleCount < AJournalEntryStatementResult.Count)
            {
                if (!AppData.GetQueryRunByResortAction())
                {
                    // A new seed is derived from the current date and time and saved to AppData.
                    // On a resort rerun the saved seed is read back instead, and the generator is
                    // reseeded with it below.
                    Self.FRandomizeSeedWhenLastEvaluated = Borland.Delphi.TDateTime.op_Trunc(SysUtils.Date() + SysUtils.GetTime() * 1000000000);
                    AppData.SetRandomizeSeedWhenLastEvaluated(Self.FRandomizeSeedWhenLastEvaluated);
                }
                else
                {
                    Self.FRandomizeSeedWhenLastEvaluated = AppData.GetRandomizeSeedWhenLastEvaluated();
                }
                RanmarUnit.TRanmar.GetInstance().RandomizeSeed = Self.FRandomizeSeedWhenLastEvaluated;
                // The strategy depends on size. When the sample is below a quarter of the list,
                // the picked items are moved into a new list; otherwise random items are deleted
                // until FSampleCount remain. Example: with 100 results, a sample of 10 is below 25
                // and takes the move path, while 30 deletes 70 items in place.
                if (Self.FSampleCount < Math.Floor(AJournalEntryStatementResult.Count / 4.0))
                {
                    //&Select Self.FSampleCount random journal entry result items.;
                    SelectedJournalEntryStatementResult = new JournalEntryStatementResultItemUnit.TJournalEntryResultList();
                    // The new list copies the compare event and the sorting, duplicate and
                    // ownership settings so that it behaves like the list it replaces.
                    SelectedJournalEntryStatementResult.CompareEvent = AJournalEntryStatementResult.CompareEvent;
                    SelectedJournalEntryStatementResult.Duplicates = AJournalEntryStatementResult.Duplicates;
                    SelectedJournalEntryStatementResult.Sorted = AJournalEntryStatementResult.Sorted;
                    SelectedJournalEntryStatementResult.OwnsObjects = AJournalEntryStatementResult.OwnsObjects;
                    // Ownership is switched off so that Delete in the loop below does not release
                    // an item that now belongs to the new list.
                    AJournalEntryStatementResult.OwnsObjects = false;
                    int RandomJournalEntryStatementResultIndex;
                    for (int SampleNumber = 1; SampleNumber <= Self.FSampleCount; SampleNumber++)
                    {
                        // Each draw indexes the shrinking old list and the item is deleted there
                        // right after, so no item can be picked twice.
                        RandomJournalEntryStatementResultIndex = RanmarUnit.TRanmar.GetInstance().RandomRange(0, AJournalEntryStatementResult.Count - 1);
                        SelectedJournalEntryStatementResult.Add(AJournalEntryStatementResult.get_Items(RandomJournalEntryStatementResultIndex));
                        AJournalEntryStatementResult.Delete(RandomJournalEntryStatementResultIndex);
                    }
                    // The new list's own account and journal lists are freed and replaced by the
                    // old list's. The old list's references are then cleared so that freeing it
                    // does not release the lists now held by the new one.
                    SelectedJournalEntryStatementResult.AccountList.Free();
                    SelectedJournalEntryStatementResult.TaJournalList.Free();
                    SelectedJournalEntryStatementResult.AccountList = AJournalEntryStatementResult.AccountList;
                    SelectedJournalEntryStatementResult.TaJournalList = AJournalEntryStatementResult.TaJournalList;
                    AJournalEntryStatementResult.AccountList = null;
                    AJournalEntryStatementResult.TaJournalList = null;
                    // Ownership is restored before Free, so the unpicked items are released along
                    // with the old list.
                    AJournalEntryStatementResult.OwnsObjects = true;
                    AJournalEntryStatementResult.Free();
                    // The caller's reference is redirected to the new list, which is why the
                    // parameter is passed by ref.
                    AJournalEntryStatementResult = SelectedJournalEntryStatementResult;
                }
                else
                {
                    //&Select Self.FSampleCount random journal entry result items.;
                    while (AJournalEntryStatementResult.Count > Self.FSampleCount)
                    {
                        // In-place deletion keeps the list's existing ownership setting for the
                        // removed items, and the list object stays the same.
                        AJournalEntryStatementResult.Delete(RanmarUnit.TRanmar.GetInstance().RandomRange(0, AJournalEntryStatementResult.Count - 1));
                    }
                }
            }
        }
        
        private static void JEGPhysicalUnitSampling()
        {
        }
    }
}
