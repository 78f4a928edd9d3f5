/*
 * Holds one filter condition on a journal's identifier, made of an operator and up to two operand
 * strings. It tests journals against that condition, renders it as text and stores it in XML.
 * Evaluate lets every journal pass while the operator is unset, and otherwise hands JournalId to
 * EvaluateInternal. EvaluateInternal compares case-insensitively for equality, and numerically for
 * ordering and interval operators when every operand parses as a positive 32-bit integer.
 * ExpressionAsText and AsShortText render the fields, and Read and Write persist them as an
 * Operator attribute and two child elements.
 */
namespace JournalIdExpressionUnit
{
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerUnit.Units;
using TaExpressionUnit;
using System.ComponentModel;
using System;
using System.Runtime.InteropServices;

[Borland.Delphi.TUnitNameAttribute("JournalIdExpressionUnit")]
public partial class TJournalIdExpression : TaExpressionUnit.TTaExpression
{
    /// <summary>
    /// The condition's operator; oieNoExpression means unset, which makes Evaluate accept every
    /// journal.
    /// </summary>
    internal TaExpressionUnit.TOperatorInExpression FOperator;
    /// <summary>
    /// First operand, and the lower bound for the interval operators.
    /// </summary>
    internal string FJournalId1;
    /// <summary>
    /// Second operand, compared and displayed only by oieInInterval and oieNotInInterval as the
    /// upper bound, but always persisted.
    /// </summary>
    internal string FJournalId2;
    /// <summary>
    /// Tests one journal id string against the condition. Evaluate calls it only after excluding
    /// the unset case. For oieNoExpression, or any operator not listed below, it returns false.
    /// </summary>
    internal bool EvaluateInternal([System.Runtime.InteropServices.InAttribute()] string AJournalId)
    {
        bool result;

        TOperatorInExpression _1 = this.FOperator;
        switch(_1)
        {
            case TOperatorInExpression.oieEqualTo:
                // Case-insensitive with the invariant locale, so "abc" equals "ABC".
                result = Borland.Vcl.Units.SysUtils.SameText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale));
                break;
            case TOperatorInExpression.oieNotEqualTo:
                // Exact negation of the equality test.
                result = !Borland.Vcl.Units.SysUtils.SameText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale));
                break;
            // Ordering and interval operators: first decide between numeric mode (ReallyIsDigits)
            // and text mode, then apply the operator in that mode.
            default:
                {
                    bool ReallyIsDigits = false;
                    System.Int32 IntegerAJournalId = 0;
                    System.Int32 IntegerValue1 = 0;
                    System.Int32 IntegerValue2 = 0;
                    // A value that begins with $ after trimming is kept out of numeric parsing,
                    // because StrToInt reads a $ prefix as hexadecimal. Such values are compared
                    // as text.
                    if(!(Borland.Vcl.Units.SysUtils.Trim(AJournalId) ?? "").StartsWith("$", System.StringComparison.Ordinal) && !(Borland.Vcl.Units.SysUtils.Trim(this.FJournalId1) ?? "").StartsWith("$", System.StringComparison.Ordinal))
                    {
                        // The second operand is checked for $ only when OperatorParameterCount
                        // says this operator takes two or more operands.
                        if(TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(System.Byte)this.FOperator] < 2 || !(Borland.Vcl.Units.SysUtils.Trim(this.FJournalId2) ?? "").StartsWith("$", System.StringComparison.Ordinal))
                        {
                            // Any value StrToInt rejects raises into the empty catch below.
                            // ReallyIsDigits then stays false and the text path is used.
                            try
                            {
    #pragma warning disable 168
                                // StrToInt yields 32-bit integers, so numeric mode covers only ids
                                // it can convert to that type.
                                IntegerAJournalId = Borland.Vcl.Units.SysUtils.StrToInt(AJournalId);
                                IntegerValue1 = Borland.Vcl.Units.SysUtils.StrToInt(this.FJournalId1);
                                // Operators with more than one operand also need FJournalId2 to
                                // parse.
                                if(TaExpressionUnit.Units.TaExpressionUnit.OperatorParameterCount[(System.Byte)this.FOperator] > 1)
                                {
                                    IntegerValue2 = Borland.Vcl.Units.SysUtils.StrToInt(this.FJournalId2);
                                    // Numeric mode requires every operand to be positive; zero or
                                    // a negative number falls back to text comparison.
                                    if(IntegerAJournalId > 0 && IntegerValue1 > 0 && IntegerValue2 > 0)
                                    {
                                        ReallyIsDigits = true;
                                    }
                                }
                                else
                                     if(IntegerAJournalId > 0 && IntegerValue1 > 0)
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
                    // Numeric example: id "100", oieGreatherThan and operand "20" give 100 > 20,
                    // which is true. The text path would give false, because "100" sorts before
                    // "20".
                    if(ReallyIsDigits)
                    {
                        switch(this.FOperator)
                        {
                            case TOperatorInExpression.oieGreatherThan:
                                result = IntegerAJournalId > IntegerValue1;
                                break;
                            case TOperatorInExpression.oieGreatherThanOrEqualTo:
                                result = IntegerAJournalId >= IntegerValue1;
                                break;
                            case TOperatorInExpression.oieLessThan:
                                result = IntegerAJournalId < IntegerValue1;
                                break;
                            case TOperatorInExpression.oieLessThanOrEqualTo:
                                result = IntegerAJournalId <= IntegerValue1;
                                break;
                            case TOperatorInExpression.oieInInterval:
                                // Both bounds are inclusive: with bounds 3 and 7, ids 3 and 7 both
                                // pass.
                                result = IntegerAJournalId >= IntegerValue1 && IntegerAJournalId <= IntegerValue2;
                                break;
                            case TOperatorInExpression.oieNotInInterval:
                                // Exact complement of the oieInInterval test above.
                                result = IntegerAJournalId < IntegerValue1 || IntegerAJournalId > IntegerValue2;
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                    else
                    {
                        // Text path: CompareText ignores case and uses the invariant locale, so
                        // ordering is character by character.
                        switch(this.FOperator)
                        {
                            case TOperatorInExpression.oieGreatherThan:
                                result = Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) > 0;
                                break;
                            case TOperatorInExpression.oieGreatherThanOrEqualTo:
                                result = Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) >= 0;
                                break;
                            case TOperatorInExpression.oieLessThan:
                                result = Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) < 0;
                                break;
                            case TOperatorInExpression.oieLessThanOrEqualTo:
                                result = Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) <= 0;
                                break;
                            case TOperatorInExpression.oieInInterval:
                                // Both bounds are inclusive, as in the numeric path.
                                result = Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) >= 0 && Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId2, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) <= 0;
                                break;
                            case TOperatorInExpression.oieNotInInterval:
                                result = Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId1, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) < 0 || Borland.Vcl.Units.SysUtils.CompareText(AJournalId, this.FJournalId2, (TLocaleOptions)(1 << (int)TLocaleOption.loInvariantLocale)) > 0;
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                    break;
                }
        }
        return result;
    }
    
    /// <summary>
    /// Starts unset: the base constructor tags the expression as etJournalId and both operands are
    /// cleared. EmptyExpression restores this same state.
    /// </summary>
    public TJournalIdExpression()
        : base(TaExpressionUnit.TExpressionType.etJournalId)
    {
        this.FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        this.FJournalId1 = Borland.Vcl.Units.SysUtils.EmptyStr;
        this.FJournalId2 = Borland.Vcl.Units.SysUtils.EmptyStr;
    }

    /// <summary>
    /// Copies the operator and both operands from another expression through its public properties.
    /// A null argument throws NullReferenceException.
    /// </summary>
    public void Assign(TJournalIdExpression JournalIdExpression)
    {
        this.FOperator = JournalIdExpression.Operator;
        this.FJournalId1 = JournalIdExpression.JournalId1;
        this.FJournalId2 = JournalIdExpression.JournalId2;
    }

    /// <summary>
    /// Returns whether AJournal satisfies the condition. An unset condition passes every journal,
    /// and any other operator is judged on JournalId alone.
    /// </summary>
    public bool Evaluate(JournalEntryTestUnit.TTaJournal AJournal)
    {
        bool result;

        if(!this.ContainsSomething())
        {
            result = true;
        }
        else
        {
            result = this.EvaluateInternal(AJournal.JournalId);
        }
        return result;
    }

    /// <summary>
    /// True once any operator other than oieNoExpression is set; Evaluate treats false as
    /// match-all.
    /// </summary>
    public bool ContainsSomething()
    {
        return this.FOperator != TaExpressionUnit.TOperatorInExpression.oieNoExpression;
    }

    /// <summary>
    /// Builds a report sentence: the OperatorAsText wording for FOperator (column 0), then the
    /// operands, an optional note when the first operand is empty, and a final period. ShowInReport
    /// and TaNotifyApp are not read.
    /// </summary>
    public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool AExtensive)
    {
        string result;
        TStringList s;
        string Result;

        TOperatorInExpression _1 = this.FOperator;
        // Covers every operator whose ordinal lies from oieEqualTo to oieLessThanOrEqualTo, plus
        // the two interval operators. Anything else gets the OperatorAsText[0, 0] text below.
        if(_1 >= TOperatorInExpression.oieEqualTo && _1 <= TOperatorInExpression.oieLessThanOrEqualTo || _1 == TOperatorInExpression.oieInInterval || _1 == TOperatorInExpression.oieNotInInterval)
        {
            string TempStr = null;
            if(_1 == TOperatorInExpression.oieInInterval || _1 == TOperatorInExpression.oieNotInInterval)
            {
                // If either bound is empty or has leading or trailing spaces, both bounds are
                // quoted, so their exact extent stays visible.
                if(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmptyOrHasLeadingOrTrailingSpaces(this.FJournalId1) || TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IsEmptyOrHasLeadingOrTrailingSpaces(this.FJournalId2))
                {
                    TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0] + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteString(this.FJournalId1) + " - " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteString(this.FJournalId2);
                }
                else
                {
                    TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0] + " " + this.FJournalId1 + " - " + this.FJournalId2;
                }
            }
            else
            {
                // A single operand is quoted only when it is empty or padded with spaces.
                TempStr = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(System.Byte)this.FOperator, 0] + " " + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.QuoteIfEmptyOrHasLeadingOrTrailingSpaces(this.FJournalId1);
            }
            Result = TempStr;
            // An empty first operand adds a note, and only for oieEqualTo and oieNotEqualTo; other
            // operators get nothing extra.
            if(this.FJournalId1 == Borland.Vcl.Units.SysUtils.EmptyStr)
            {
                s = new TStringList();
                try
                {
                    s.Text = Borland.Delphi.Units.System.LoadResString(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrJournalId");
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
            // Every sentence ends with a period.
            Result = Result + ".";
            if(AExtensive)
            {
                // With AExtensive, a fixed heading line is prepended and the whole text is passed
                // to IndentString with 2.
                Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(("Verifikationsserie:\r\n" + Result), false, 2);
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
    /// and "!(a - b)" for its complement. Unset or unlisted operators give an empty string. Nothing
    /// is quoted, so oieNotEqualTo with operand A gives "!A". Neither parameter is read.
    /// </summary>
    public string AsShortText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp)
    {
        string result;

        result = "";
        switch(this.FOperator)
        {
            case TOperatorInExpression.oieEqualTo:
                result = this.FJournalId1;
                break;
            case TOperatorInExpression.oieNotEqualTo:
                result = "!" + this.FJournalId1;
                break;
            case TOperatorInExpression.oieGreatherThan:
                result = ">" + this.FJournalId1;
                break;
            case TOperatorInExpression.oieGreatherThanOrEqualTo:
                result = ">=" + this.FJournalId1;
                break;
            case TOperatorInExpression.oieLessThan:
                result = "<" + this.FJournalId1;
                break;
            case TOperatorInExpression.oieLessThanOrEqualTo:
                result = "<=" + this.FJournalId1;
                break;
            case TOperatorInExpression.oieInInterval:
                result = this.FJournalId1 + " - " + this.FJournalId2;
                break;
            case TOperatorInExpression.oieNotInInterval:
                result = "!(" + this.FJournalId1 + " - " + this.FJournalId2 + ")";
                break;
            case TOperatorInExpression.oieNoExpression:
                /* nothing */
                break;
        }
        return result;
    }

    /// <summary>
    /// Restores what Write stores, after the base class reads its own part. The Operator attribute
    /// is narrowed to a byte before the enum cast. Missing JournalId1 or JournalId2 children become
    /// empty strings.
    /// </summary>
    public override void Read(Borland.Vcl.IXMLNode AExpressionNode, int VersionNumber)
    {
        base.Read(AExpressionNode, VersionNumber);
        this.FOperator = (TOperatorInExpression)(System.Byte)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
        this.FJournalId1 = XmlUnit.TXml.ChildTextValue(AExpressionNode, "JournalId1", "");
        this.FJournalId2 = XmlUnit.TXml.ChildTextValue(AExpressionNode, "JournalId2", "");
    }

    /// <summary>
    /// Mirror of Read: the base part first, then Operator as a signed byte, then both operands,
    /// which go to AddStringChild unconditionally.
    /// </summary>
    public override void Write(Borland.Vcl.IXMLNode AExpressionNode)
    {
        base.Write(AExpressionNode);
        XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", (System.SByte)(System.Byte)this.FOperator);
        XmlUnit.TXml.AddStringChild(AExpressionNode, "JournalId1", this.FJournalId1);
        XmlUnit.TXml.AddStringChild(AExpressionNode, "JournalId2", this.FJournalId2);
    }

    /// <summary>
    /// Resets to the constructor's unset state, after which Evaluate accepts every journal.
    /// </summary>
    public void EmptyExpression()
    {
        this.FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        this.FJournalId1 = Borland.Vcl.Units.SysUtils.EmptyStr;
        this.FJournalId2 = Borland.Vcl.Units.SysUtils.EmptyStr;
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
    public string JournalId1
    {
        get
        {
            return this.FJournalId1;
        }

        set
        {
            this.FJournalId1 = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public string JournalId2
    {
        get
        {
            return this.FJournalId2;
        }

        set
        {
            this.FJournalId2 = value;
        }
    }
    /// <summary>
    /// Forces the class constructor of JournalIdExpressionUnit.Units.JournalIdExpressionUnit to run
    /// before this class is first used.
    /// </summary>
    static TJournalIdExpression() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalIdExpressionUnit.Units.JournalIdExpressionUnit).TypeHandle);
    }
}
}
