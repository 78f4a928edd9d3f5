/*
 * The eighth list element (index 7) is picked, a list shorter than 8 gives Undefined, and Nothing
 * passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprEighth : ExprUnOp {
        public ExprEighth(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) {
                return v;
            } else {
                Value[] vl = v.getValueList();
                if (vl.Length < 8)
                    return ValueUndefined.valueUndefined;
                else
                    return vl[7];
            }
        }
    }
}
