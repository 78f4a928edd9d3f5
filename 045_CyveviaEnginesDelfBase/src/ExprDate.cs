/*
 * The operand is converted through Value.Date, and Nothing passes through unchanged.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDate : ExprUnOp {
        public ExprDate(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) 
                return v;
            else 
                return v.Date;
        }
    }
}
