/*
 * Holds one filter condition on a journal entry's identifier, made of an operator and up to two
 * operand strings. It tests entries against that condition, renders it as text and stores it in
 * XML. Evaluate matches the equality operators against either the entry's original id or its id.
 * Ordering and interval operators compare numerically when every operand parses as a positive
 * 64-bit integer, and as case-insensitive text otherwise. ExpressionAsText and AsShortText both
 * render the same three fields. Read and Write persist them as an Operator attribute plus two
 * child elements, and an unset operator makes every entry pass.
 */
namespace JournalEntryIdExpressionUnit
{
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerUnit.Units;
using TaExpressionUnit;
using System.ComponentModel;
using System;
using System.Runtime.InteropServices;

[Borland.Delphi.TUnitNameAttribute("JournalEntryIdExpressionUnit")]
public partial class TJournalEntryIdExpression : TaExpressionUnit.TTaExpression
{
    /// <summary>
    /// The condition's operator. oieNoExpression means unset: ContainsSomething then returns false
    /// and Evaluate accepts every entry.
    /// </summary>
    internal TaExpressionUnit.TOperatorInExpression FOperator;
    /// <summary>
    /// First operand, and the lower bound for the interval operators. oieDoubleJournalEntryId and
    /// oieNoExpression never read it when evaluating or rendering.
    /// </summary>
    internal string FJournalEntryId1;
    /// <summary>
    /// Second operand, compared and displayed only by oieInInterval and oieNotInInterval as the
    /// upper bound, but always persisted.
    /// </summary>
    internal string FJournalEntryId2;
    /// <summary>
    /// Starts unset: the base constructor tags the expression as etJournalEntryId and both operands
    /// are cleared. EmptyExpression restores this same state.
    /// </summary>
    public TJournalEntryIdExpression()
        : base(TaExpressionUnit.TExpressionType.etJournalEntryId)
    {
        this.FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        this.FJournalEntryId1 = Borland.Vcl.Units.SysUtils.EmptyStr;
        this.FJournalEntryId2 = Borland.Vcl.Units.SysUtils.EmptyStr;
    }

    /// <summary>
    /// Copies the operator and both operands from another expression through its public properties.
    /// No base-class state is copied here, and a null argument throws NullReferenceException.
    /// </summary>
    public void Assign(TJournalEntryIdExpression JournalEntryIdExpression)
    {
        this.FOperator = JournalEntryIdExpression.Operator;
        this.FJournalEntryId1 = JournalEntryIdExpression.JournalEntryId1;
        this.FJournalEntryId2 = JournalEntryIdExpression.JournalEntryId2;
    }

    /// <summary>
    /// Returns whether AJournalEntry satisfies the condition. Equality operators accept a match on
    /// either JournalEntryOriginalId or JournalEntryId. Ordering and interval operators look only
    /// at JournalEntryOriginalId.
    /// </summary>
    public bool Evaluate(JournalEntryTestUnit.TTaJournalEntry AJournalEntry)
    {
        bool result;

        // An unset condition filters nothing, so every entry passes.
        if(!this.ContainsSomething())
        {
            result = true;
        }
        else
        {
            TOperatorInExpression _1 = this.FOperator;
            switch(_1)
            {
                case TOperatorInExpression.oieEqualTo:
                    // Case-insensitive with the invariant locale: operand "abc" matches an
                    // original id "ABC" even when JournalEntryId is different.
                    result = Borland.Vcl.Units.SysUtils.SameText(AJournalEntry.JournalEntryOriginalId, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) || Borland.Vcl.Units.SysUtils.SameText(AJournalEntry.JournalEntryId, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale));
                    break;
                case TOperatorInExpression.oieNotEqualTo:
                    // Exact negation of the equality test, so an entry passes only when neither of
                    // its two ids matches the operand.
                    result = !(Borland.Vcl.Units.SysUtils.SameText(AJournalEntry.JournalEntryOriginalId, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) || Borland.Vcl.Units.SysUtils.SameText(AJournalEntry.JournalEntryId, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)));
                    break;
                case TOperatorInExpression.oieDoubleJournalEntryId:
                    // This operator never matches when a single entry is evaluated.
                    result = false;
                    break;
                // Ordering and interval operators: first decide between numeric mode
                // (ReallyIsDigits) and text mode, then apply the operator in that mode.
                default:
                    {
                        string JournalEntryIdOriginal = AJournalEntry.JournalEntryOriginalId;
                        bool ReallyIsDigits = false;
                        System.Int64 Int64JournalEntryIdOriginal = 0;
                        System.Int64 Int64Value1 = 0;
                        System.Int64 Int64Value2 = 0;
                        // A value that begins with $ after trimming is kept out of numeric
                        // parsing, because StrToInt64 reads a $ prefix as hexadecimal. Such values
                        // are compared as text.
                        if(!(Borland.Vcl.Units.SysUtils.Trim(JournalEntryIdOriginal) ?? "").StartsWith("$", System.StringComparison.Ordinal) && !(Borland.Vcl.Units.SysUtils.Trim(this.FJournalEntryId1) ?? "").StartsWith("$", System.StringComparison.Ordinal))
                        {
                            // The second operand is checked for $ only when OperatorParameterCount
                            // says this operator takes two or more operands.
                            if(TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(System.Byte)this.FOperator] < 2 || !(Borland.Vcl.Units.SysUtils.Trim(this.FJournalEntryId2) ?? "").StartsWith("$", System.StringComparison.Ordinal))
                            {
                                // Any parse failure lands in the empty catch below. ReallyIsDigits
                                // then stays false and the comparison takes the text path.
                                try
                                {
        #pragma warning disable 168
                                    Int64JournalEntryIdOriginal = Borland.Vcl.Units.SysUtils.StrToInt64(JournalEntryIdOriginal);
                                    Int64Value1 = Borland.Vcl.Units.SysUtils.StrToInt64(this.FJournalEntryId1);
                                    // Operators with more than one operand also need
                                    // FJournalEntryId2 to parse.
                                    if(TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(System.Byte)this.FOperator] > 1)
                                    {
                                        Int64Value2 = Borland.Vcl.Units.SysUtils.StrToInt64(this.FJournalEntryId2);
                                        // Numeric mode requires every operand to be positive; zero
                                        // or a negative number falls back to text comparison.
                                        if(Int64JournalEntryIdOriginal > 0 && Int64Value1 > 0 && Int64Value2 > 0)
                                        {
                                            ReallyIsDigits = true;
                                        }
                                    }
                                    else
                                         if(Int64JournalEntryIdOriginal > 0 && Int64Value1 > 0)
                                    {
                                        ReallyIsDigits = true;
                                    }
                                }
                                catch(System.Exception E)
                                {
        #pragma warning restore 168
                                    /*nothing*/ 
                                    
                                    /*Don't actually need to do anything, but it's there to catch any errors*/
                                    
                                }
                            }
                        }
                        // Numeric example: original id "10", oieGreatherThan and operand "9" give
                        // 10 > 9, which is true. The text path would give false, because "10"
                        // sorts before "9".
                        if(ReallyIsDigits)
                        {
                            switch(this.FOperator)
                            {
                                case TOperatorInExpression.oieGreatherThan:
                                    result = Int64JournalEntryIdOriginal > Int64Value1;
                                    break;
                                case TOperatorInExpression.oieGreatherThanOrEqualTo:
                                    result = Int64JournalEntryIdOriginal >= Int64Value1;
                                    break;
                                case TOperatorInExpression.oieLessThan:
                                    result = Int64JournalEntryIdOriginal < Int64Value1;
                                    break;
                                case TOperatorInExpression.oieLessThanOrEqualTo:
                                    result = Int64JournalEntryIdOriginal <= Int64Value1;
                                    break;
                                case TOperatorInExpression.oieInInterval:
                                    // Both bounds are inclusive: with bounds 5 and 10, ids 5 and
                                    // 10 both pass.
                                    result = Int64JournalEntryIdOriginal >= Int64Value1 && Int64JournalEntryIdOriginal <= Int64Value2;
                                    break;
                                case TOperatorInExpression.oieNotInInterval:
                                    // Exact complement of the oieInInterval test above.
                                    result = Int64JournalEntryIdOriginal < Int64Value1 || Int64JournalEntryIdOriginal > Int64Value2;
                                    break;
                                // Any operator not listed here yields false.
                                default:
                                    result = false;
                                    break;
                            }
                        }
                        else
                        {
                            // Text path: CompareText ignores case and uses the invariant locale,
                            // so ordering is character by character. For example, "A10" is less
                            // than "a9".
                            switch(this.FOperator)
                            {
                                case TOperatorInExpression.oieGreatherThan:
                                    result = Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) > 0;
                                    break;
                                case TOperatorInExpression.oieGreatherThanOrEqualTo:
                                    result = Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) >= 0;
                                    break;
                                case TOperatorInExpression.oieLessThan:
                                    result = Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) < 0;
                                    break;
                                case TOperatorInExpression.oieLessThanOrEqualTo:
                                    result = Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) <= 0;
                                    break;
                                case TOperatorInExpression.oieInInterval:
                                    // Both bounds are inclusive, as in the numeric path.
                                    result = Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) >= 0 && Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId2, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) <= 0;
                                    break;
                                case TOperatorInExpression.oieNotInInterval:
                                    result = Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) < 0 || Borland.Vcl.Units.SysUtils.CompareText(JournalEntryIdOriginal, this.FJournalEntryId2, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) > 0;
                                    break;
                                default:
                                    result = false;
                                    break;
                            }
                        }
                        break;
                    }
            }
        }
        return result;
    }

    /// <summary>
    /// True once any operator other than oieNoExpression is set. Evaluate treats false as
    /// match-all.
    /// </summary>
    public bool ContainsSomething()
    {
        return this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoExpression;
    }

    /// <summary>
    /// Builds a report sentence: the OperatorAsText wording for FOperator (column 0), then the
    /// operands, an optional note when the first operand is empty, and a final period. ShowInReport
    /// and TaNotifyApp are not read. With AExtensive, a fixed heading line is prepended and the
    /// whole text is passed to IndentString with 2.
    /// </summary>
    public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool AExtensive)
    {
        string result;
        TStringList s;
        string Result;

        TOperatorInExpression _1 = this.FOperator;
        // Covers every operator whose ordinal lies from oieEqualTo to oieLessThanOrEqualTo, plus
        // the interval and double-id operators. Anything else gets the OperatorAsText[0, 0] text
        // below.
        if(_1 >= TOperatorInExpression.oieEqualTo && _1 <= TOperatorInExpression.oieLessThanOrEqualTo || _1 == TOperatorInExpression.oieInInterval || _1 == TOperatorInExpression.oieNotInInterval || _1 == TOperatorInExpression.oieDoubleJournalEntryId)
        {
            string TempStr = null;
            if(_1 == TOperatorInExpression.oieInInterval || _1 == TOperatorInExpression.oieNotInInterval)
            {
                // If either bound is empty or has leading or trailing spaces, both bounds are
                // quoted, so their exact extent stays visible.
                if(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmptyOrHasLeadingOrTrailingSpaces(this.FJournalEntryId1) || TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmptyOrHasLeadingOrTrailingSpaces(this.FJournalEntryId2))
                {
                    TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0] + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteString(this.FJournalEntryId1) + " - " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteString(this.FJournalEntryId2);
                }
                else
                {
                    TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0] + " " + this.FJournalEntryId1 + " - " + this.FJournalEntryId2;
                }
            }
            else
                 if(_1 == TOperatorInExpression.oieDoubleJournalEntryId)
            {
                // This operator has no operand, so only its wording is shown.
                TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0];
            }
            else
            {
                // A single operand is quoted only when it is empty or padded with spaces.
                TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0] + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteIfEmptyOrHasLeadingOrTrailingSpaces(this.FJournalEntryId1);
            }
            Result = TempStr;
            // An empty first operand adds a note, and only for oieEqualTo and oieNotEqualTo; the
            // other operators get nothing extra.
            if(this.FJournalEntryId1 == Borland.Vcl.Units.SysUtils.EmptyStr && this.FOperator != TOperatorInExpression.oieDoubleJournalEntryId)
            {
                s = new TStringList();
                try
                {
                    s.Text = Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrJournalEntryId");
                    TOperatorInExpression _2 = this.FOperator;
                    switch(_2)
                    {
                        case TOperatorInExpression.oieEqualTo:
                            Result = Result + Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrThatIsItIsMissing"), new System.Object[] {s.get_Strings(0)});
                            break;
                        case TOperatorInExpression.oieNotEqualTo:
                            Result = Result + Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrThatIsItExists"), new System.Object[] {s.get_Strings(4)});
                            break;
                    }
                }
                finally
                {
                    // Freed in finally, so the list is released even if loading or formatting
                    // throws.
                    s.Free();
                }
            }
            // Every sentence ends with a period, including those with a note appended.
            Result = Result + ".";
            if(AExtensive)
            {
                Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(("Verifikationsnummer:\r\n" + Result), false, 2);
            }
        }
        else
             if(_1 == TOperatorInExpression.oieNoExpression)
        {
            // No condition: the wording in row 0 of OperatorAsText is shown.
            Result = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[0, 0];
        }
        else
        {
            Result = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[0, 0];
        }
        result = Result;
        return result;
    }

    /// <summary>
    /// Compact form: the operand prefixed by !, &gt;, &gt;=, &lt; or &lt;=, "a - b" for an interval
    /// and "!(a - b)" for its complement. The double-id operator gives "*". Unset or unlisted
    /// operators give an empty string. Nothing is quoted, so oieGreatherThanOrEqualTo with operand
    /// 100 yields "&gt;=100". Neither parameter is read.
    /// </summary>
    public string AsShortText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp)
    {
        string result;

        result = "";
        switch(this.FOperator)
        {
            case TOperatorInExpression.oieEqualTo:
                // Equality shows the bare operand with no symbol.
                result = this.FJournalEntryId1;
                break;
            case TOperatorInExpression.oieNotEqualTo:
                result = "!" + this.FJournalEntryId1;
                break;
            case TOperatorInExpression.oieGreatherThan:
                result = ">" + this.FJournalEntryId1;
                break;
            case TOperatorInExpression.oieGreatherThanOrEqualTo:
                result = ">=" + this.FJournalEntryId1;
                break;
            case TOperatorInExpression.oieLessThan:
                result = "<" + this.FJournalEntryId1;
                break;
            case TOperatorInExpression.oieLessThanOrEqualTo:
                result = "<=" + this.FJournalEntryId1;
                break;
            case TOperatorInExpression.oieInInterval:
                result = this.FJournalEntryId1 + " - " + this.FJournalEntryId2;
                break;
            case TOperatorInExpression.oieNotInInterval:
                result = "!(" + this.FJournalEntryId1 + " - " + this.FJournalEntryId2 + ")";
                break;
            case TOperatorInExpression.oieDoubleJournalEntryId:
                // The double-id operator has no operand, so a fixed marker stands in.
                result = "*";
                break;
            case TOperatorInExpression.oieNoExpression:
                /* nothing */
                break;
        }
        return result;
    }

    /// <summary>
    /// Restores what Write stores, after the base class reads its own part. The Operator attribute
    /// is read as an integer and narrowed to a byte before the enum cast. Missing JournalEntryId1
    /// or JournalEntryId2 children become empty strings, and VersionNumber is only passed on to the
    /// base.
    /// </summary>
    public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber)
    {
        base.Read(AExpressionNode, VersionNumber);
        this.FOperator = (TOperatorInExpression)(System.Byte)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
        this.FJournalEntryId1 = XmlUnit.TXml.ChildTextValue(AExpressionNode, "JournalEntryId1", "");
        this.FJournalEntryId2 = XmlUnit.TXml.ChildTextValue(AExpressionNode, "JournalEntryId2", "");
    }

    /// <summary>
    /// Mirror of Read: the base part first, then Operator as a signed byte, then both operands.
    /// Both operands go to AddStringChild unconditionally.
    /// </summary>
    public override void Write(Borland.Vcl.IXMLNode AExpressionNode)
    {
        base.Write(AExpressionNode);
        XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", (System.SByte)(System.Byte)this.FOperator);
        XmlUnit.TXml.AddStringChild(AExpressionNode, "JournalEntryId1", this.FJournalEntryId1);
        XmlUnit.TXml.AddStringChild(AExpressionNode, "JournalEntryId2", this.FJournalEntryId2);
    }

    /// <summary>
    /// Resets to the constructor's unset state, after which Evaluate accepts every entry.
    /// </summary>
    public void EmptyExpression()
    {
        this.FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        this.FJournalEntryId1 = Borland.Vcl.Units.SysUtils.EmptyStr;
        this.FJournalEntryId2 = Borland.Vcl.Units.SysUtils.EmptyStr;
    }

    /// <summary>
    /// Hidden from property browsers. This setter and the two below store values without any
    /// checks.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public TaExpressionUnit.TOperatorInExpression Operator
    {
        get
        {
            return this.FOperator;
        }

        set
        {
            this.FOperator = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public string JournalEntryId1
    {
        get
        {
            return this.FJournalEntryId1;
        }

        set
        {
            this.FJournalEntryId1 = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public string JournalEntryId2
    {
        get
        {
            return this.FJournalEntryId2;
        }

        set
        {
            this.FJournalEntryId2 = value;
        }
    }
    /// <summary>
    /// Forces the class constructor of
    /// JournalEntryIdExpressionUnit.Units.JournalEntryIdExpressionUnit to run before this class is
    /// first used.
    /// </summary>
    static TJournalEntryIdExpression() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryIdExpressionUnit.Units.JournalEntryIdExpressionUnit).TypeHandle);
    }
}
}
