/*
 * The fifth list element (index 4) is picked, fewer than 5 elements gives Undefined, and Nothing
 * passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprFifth : ExprUnOp {
        public ExprFifth(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) {
                return v;
            } else {
                Value[] vl = v.getValueList();
                if (vl.Length < 5)
                    return ValueUndefined.valueUndefined;
                else
                    return vl[4];
            }
        }
    }
}
