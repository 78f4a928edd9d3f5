/*
 * The difference of two dates comes from ValueDate.subtract as an Int, and Nothing on either side
 * gives Nothing.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDiffDate : ExprBinOp {
        public ExprDiffDate(Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (lv.Nothing || rv.Nothing) 
                return ValueNothing.valueNothing;
            else 
                return ValueInt.New(((ValueDate)lv).subtract((ValueDate)rv));
        }
    }
}
