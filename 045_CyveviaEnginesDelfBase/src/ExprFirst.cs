/*
 * The first list element is returned, an empty list gives Undefined, and Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprFirst : ExprUnOp {
        public ExprFirst(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) {
                return v;
            } else {
                Value[] vl = v.getValueList();
                if (vl.Length == 0)
                    return ValueUndefined.valueUndefined;
                else
                    return vl[0];
            }
        }
    }
}
