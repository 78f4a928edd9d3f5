/*
 * The day of a date is returned as an Int, and Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDay : ExprUnOp {
        public ExprDay(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) 
                return v;
            else 
                return ValueInt.New(((ValueDate)v).Day);
        }
    }
}
