//
// Description: Contains a few type of query expression classes.
//
using System.ComponentModel;
using TestUnit;
using TaExpressionUnit;
using Borland.Delphi;

namespace CountExpressionUnit {
/// <summary>
/// Condition on how many times a balance occurs: Evaluate hands the given count to the inherited
/// EvaluateInternal, and the other members set or recognise the operator and limits kept in
/// FOperator, FCount1 and FCount2.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("CountExpressionUnit")]
    public  class TAccountBalanceOccurrenceCountExpression : TCountExpression {

      /// <summary>
      /// Passes its expression type to the base constructor, then fills inherited fields with the
      /// edit form's help topic, caption and labels and with the unit words for the expression
      /// text, in singular and plural, for extensive and non-extensive text.
      /// </summary>
      public TAccountBalanceOccurrenceCountExpression () :
        base (TaExpressionUnit.TExpressionType.etAccountBalanceOccurrenceCount)
      {
        //..............................................
        FEditExpressionFormHelpTopicId = "Query_EditAccountBalanceOccurrenceCountExpression";
        FEditExpressionFormCaption = "Antal saldoförekomster-villkor";
        FEditExpressionFormCountLabelCaption = "&Antal gånger saldot ska förekomma:";
        FEditExpressionFormUnitLabelCaption = "gånger";

        FWhatItIsAboutMoreExactly = "saldoförekomster";

        //..............................................
        FUnitInSingularInExpressionAsTextWhenExtensive = "gång";
        // The singular unit is empty in the non-extensive text, while the plural uses a different
        // word from the extensive one.
        FUnitInSingularInExpressionAsTextWhenNotExtensive = "";

        FUnitInPluralInExpressionAsTextWhenExtensive = "gånger";
        FUnitInPluralInExpressionAsTextWhenNotExtensive = "stycken";

        // Marks the expression as counting occurrences; TAccountPeriodLedgerEntryCountExpression
        // does not set this and keeps the inherited value.
        FExpressionIsAboutOccurrences = true;
      }  //  Create;


      /// <summary>
      /// The count is passed through as is; no ContainsSomething check is made here, unlike
      /// TAccountPeriodLedgerEntryCountExpression.Evaluate, so the empty-expression case is left to
      /// EvaluateInternal.
      /// </summary>
      public bool Evaluate( int ABalanceOccurrenceCount ) {
        return EvaluateInternal( ABalanceOccurrenceCount );
      }  //  Evaluate


      /// <summary>
      /// Makes the condition "at least one": operator &gt;= with FCount1 = 1, and FCount2 reset to
      /// 0 so no second limit remains from an earlier setting.
      /// </summary>
      public void SetExpressionToGreatherThanOrEqualToOne() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        FCount1 = 1;
        FCount2 = 0;
      }  //  SetExpressionToGreatherThanOrEqualToOne


      /// <summary>
      /// Resets to the no-expression operator with both limits zeroed, the same state every
      /// EmptyExpression in these classes produces.
      /// </summary>
      public void EmptyExpression() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        FCount1 = 0;
        FCount2 = 0;
      }  //  EmptyExpression


      /// <summary>
      /// Recognises three operator and limit pairs that accept the same whole-number counts as "at
      /// least one": &gt;= 1, &gt; 0 and &lt;&gt; 0, the last only for counts that are never
      /// negative. Example: a count of 0 fails all three and a count of 2 passes all three. FCount2
      /// is not looked at.
      /// </summary>
      public bool ExpressionIsGreatherThanOrEqualToOne() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThanOrEqualTo ) &&
            ( this.FCount1 == 1 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThan ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieNotEqualTo ) &&
            ( this.FCount1 == 0 ) );
      } // ExpressionIsGreatherThanOrEqualToOne


      /// <summary>
      /// Recognises = 0 and &lt; 1 as the same zero test for whole-number counts; for example, with
      /// operator &lt; and FCount1 = 1 a count of 0 matches. Other forms such as &lt;= 0 are not
      /// recognised and return false.
      /// </summary>
      public bool ExpressionIsEqualToZero() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieEqualTo ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieLessThan ) &&
            ( this.FCount1 == 1 ) );
      } // ExpressionIsEqualToZero


      }
  /// <summary>
  /// Same members and logic as the balance occurrence class, applied to ledger entry occurrences,
  /// with its own expression type, help topic and captions.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("CountExpressionUnit")]
    public  class TAccountLedgerEntryOccurrenceCountExpression : TCountExpression {

      public TAccountLedgerEntryOccurrenceCountExpression () :
        base (TaExpressionUnit.TExpressionType.etAccountLedgerEntryOccurrenceCount)
      {
        //..............................................
        FEditExpressionFormHelpTopicId = "Query_EditAccountLedgerEntryOccurrenceCountExpression";
        FEditExpressionFormCaption = "Antal transaktionsförekomster-villkor";
        FEditExpressionFormCountLabelCaption = "&Antal gånger transaktionen ska förekomma:";
        FEditExpressionFormUnitLabelCaption = "gånger";

        FWhatItIsAboutMoreExactly = "transaktionsförekomster";

        //..............................................
        FUnitInSingularInExpressionAsTextWhenExtensive = "gång";
        FUnitInSingularInExpressionAsTextWhenNotExtensive = "";

        FUnitInPluralInExpressionAsTextWhenExtensive = "gånger";
        FUnitInPluralInExpressionAsTextWhenNotExtensive = "stycken";

        FExpressionIsAboutOccurrences = true;
      }  //  Create;


      public bool Evaluate( int ALedgerEntryOccurrenceCount ) {
        return EvaluateInternal( ALedgerEntryOccurrenceCount );
      }  //  Evaluate


      public void SetExpressionToGreatherThanOrEqualToOne() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        FCount1 = 1;
        FCount2 = 0;
      }  //  SetExpressionToGreatherThanOrEqualToOne


      public void EmptyExpression() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        FCount1 = 0;
        FCount2 = 0;
      }  //  EmptyExpression


      public bool ExpressionIsGreatherThanOrEqualToOne() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThanOrEqualTo ) &&
            ( this.FCount1 == 1 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThan ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieNotEqualTo ) &&
            ( this.FCount1 == 0 ) );
      } // ExpressionIsGreatherThanOrEqualToOne


      public bool ExpressionIsEqualToZero() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieEqualTo ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieLessThan ) &&
            ( this.FCount1 == 1 ) );
      } // ExpressionIsEqualToZero


      }
  /// <summary>
  /// Condition on the number of ledger entries inside the period; unlike the occurrence classes,
  /// the count is worked out here from a list of dated amounts instead of being passed in, and
  /// there are no "at least one" or "zero" helpers.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("CountExpressionUnit")]
    public  class TAccountPeriodLedgerEntryCountExpression : TCountExpression {

      public TAccountPeriodLedgerEntryCountExpression () :
        base (TaExpressionUnit.TExpressionType.etAccountPeriodLedgerEntryCount)
      {
        //..............................................
        FEditExpressionFormHelpTopicId = "Query_EditAccountPeriodLedgerEntryCountExpression";
        FEditExpressionFormCaption = "Antal transaktioner-villkor";
        FEditExpressionFormCountLabelCaption = "&Antal transaktioner som utförts på konto:";
        FEditExpressionFormUnitLabelCaption = "stycken";

        FWhatItIsAboutMoreExactly = "transaktioner";

        //..............................................
        FUnitInSingularInExpressionAsTextWhenExtensive = "";
        // Singular and plural words are the same for extensive and non-extensive text, copied from
        // the extensive fields set just before.
        FUnitInSingularInExpressionAsTextWhenNotExtensive = FUnitInSingularInExpressionAsTextWhenExtensive;

        FUnitInPluralInExpressionAsTextWhenExtensive = "stycken";
        FUnitInPluralInExpressionAsTextWhenNotExtensive = FUnitInPluralInExpressionAsTextWhenExtensive;
      }  //  Create;


      /// <summary>
      /// Description:
      /// 1) Counts ledger entries inside the period
      /// 2) Evaluates condition
      /// Result true if the expression contains nothing (no condition)
      /// </summary>
      public bool Evaluate(
        TAccountDateAndAmountList AccountDateAndAmountList,
        out int PeriodLedgerEntryCount ) {
        bool Result;

        // The out count is set before the condition check, so callers get the in-period count even
        // when no condition is set.
        PeriodLedgerEntryCount = 0;
        for ( int I = 0; I <= AccountDateAndAmountList.Count - 1; I++ )
          { 
          // Only entries whose RelativePeriod is rpInside are counted. Example: entries marked
          // inside, something else, inside give 2, and an empty list gives 0.
          if ( AccountDateAndAmountList[ I ].RelativePeriod ==
            TRelativePeriod.rpInside ) {
            PeriodLedgerEntryCount++;
          };
        };

        if ( !ContainsSomething() ) {
          Result = true;
        } else {
          Result = EvaluateInternal( PeriodLedgerEntryCount );
        };
        return Result;
      }  //  Evaluate


      /// <summary>
      /// Emptying is the only way this class offers to reset its condition; it has no setter for
      /// "at least one".
      /// </summary>
      public void EmptyExpression() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        FCount1 = 0;
        FCount2 = 0;
      }  //  EmptyExpression


      }
  /// <summary>
  /// Period counterpart of the balance occurrence class: same members and logic, reusing that
  /// class's help topic id, captions and unit words, with only the expression type passed to the
  /// base being different.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("CountExpressionUnit")]
    public  class TAccountPeriodBalanceOccurrenceCountExpression : TCountExpression {

      public TAccountPeriodBalanceOccurrenceCountExpression () :
        base (TaExpressionUnit.TExpressionType.etAccountPeriodBalanceOccurrenceCount)
      {
        //..............................................
        FEditExpressionFormHelpTopicId = "Query_EditAccountBalanceOccurrenceCountExpression";
        FEditExpressionFormCaption = "Antal saldoförekomster-villkor";
        FEditExpressionFormCountLabelCaption = "&Antal gånger saldot ska förekomma:";
        FEditExpressionFormUnitLabelCaption = "gånger";

        FWhatItIsAboutMoreExactly = "saldoförekomster";

        //..............................................
        FUnitInSingularInExpressionAsTextWhenExtensive = "gång";
        FUnitInSingularInExpressionAsTextWhenNotExtensive = "";

        FUnitInPluralInExpressionAsTextWhenExtensive = "gånger";
        FUnitInPluralInExpressionAsTextWhenNotExtensive = "stycken";

        FExpressionIsAboutOccurrences = true;
      }  //  Create;


      public bool Evaluate( int APeriodBalanceOccurrenceCount ) {
        // Takes an already computed count of balance occurrences in the period; no counting
        // happens in this class.
        return EvaluateInternal( APeriodBalanceOccurrenceCount );
      }  //  Evaluate


      public void SetExpressionToGreatherThanOrEqualToOne() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        FCount1 = 1;
        FCount2 = 0;
      }  //  SetExpressionToGreatherThanOrEqualToOne


      public void EmptyExpression() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        FCount1 = 0;
        FCount2 = 0;
      }  //  EmptyExpression


      public bool ExpressionIsGreatherThanOrEqualToOne() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThanOrEqualTo ) &&
            ( this.FCount1 == 1 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThan ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieNotEqualTo ) &&
            ( this.FCount1 == 0 ) );
      } // ExpressionIsGreatherThanOrEqualToOne


      public bool ExpressionIsEqualToZero() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieEqualTo ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieLessThan ) &&
            ( this.FCount1 == 1 ) );
      } // ExpressionIsEqualToZero


      }
  /// <summary>
  /// Period counterpart of the ledger entry occurrence class, reusing its help topic id, captions
  /// and unit words with its own expression type.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("CountExpressionUnit")]
    public  class TAccountPeriodLedgerEntryOccurrenceCountExpression : TCountExpression {

      public TAccountPeriodLedgerEntryOccurrenceCountExpression () :
        base (TaExpressionUnit.TExpressionType.etAccountPeriodLedgerEntryOccurrenceCount)
      {
        //..............................................
        FEditExpressionFormHelpTopicId = "Query_EditAccountLedgerEntryOccurrenceCountExpression";
        FEditExpressionFormCaption = "Antal transaktionsförekomster-villkor";
        FEditExpressionFormCountLabelCaption = "&Antal gånger transaktionen ska förekomma:";
        FEditExpressionFormUnitLabelCaption = "gånger";

        FWhatItIsAboutMoreExactly = "transaktionsförekomster";

        //..............................................
        FUnitInSingularInExpressionAsTextWhenExtensive = "gång";
        FUnitInSingularInExpressionAsTextWhenNotExtensive = "";

        FUnitInPluralInExpressionAsTextWhenExtensive = "gånger";
        FUnitInPluralInExpressionAsTextWhenNotExtensive = "stycken";

        FExpressionIsAboutOccurrences = true;
      }  //  Create;


      /// <summary>
      /// As in the other occurrence classes, the count comes from the caller and goes straight to
      /// EvaluateInternal.
      /// </summary>
      public bool Evaluate( int APeriodLedgerEntryOccurrenceCount ) {
        return EvaluateInternal( APeriodLedgerEntryOccurrenceCount );
      }  //  Evaluate


      public void SetExpressionToGreatherThanOrEqualToOne() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        FCount1 = 1;
        FCount2 = 0;
      }  //  SetExpressionToGreatherThanOrEqualToOne


      public void EmptyExpression() {
        FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
        FCount1 = 0;
        FCount2 = 0;
      }  //  EmptyExpression


      /// <summary>
      /// Same three accepted forms as in the other occurrence classes; each class has its own copy,
      /// so a change to what counts as "at least one" must be made in every copy.
      /// </summary>
      public bool ExpressionIsGreatherThanOrEqualToOne() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThanOrEqualTo ) &&
            ( this.FCount1 == 1 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieGreatherThan ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieNotEqualTo ) &&
            ( this.FCount1 == 0 ) );
      } // ExpressionIsGreatherThanOrEqualToOne


      /// <summary>
      /// Same two zero forms, = 0 and &lt; 1, as the other copies, with FCount2 ignored.
      /// </summary>
      public bool ExpressionIsEqualToZero() {
        return
          ( ( this.FOperator == TOperatorInExpression.oieEqualTo ) &&
            ( this.FCount1 == 0 ) ) ||
          ( ( this.FOperator == TOperatorInExpression.oieLessThan ) &&
            ( this.FCount1 == 1 ) );
      } // ExpressionIsEqualToZero


      }
}
