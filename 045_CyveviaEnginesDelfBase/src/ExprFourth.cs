/*
 * The fourth list element (index 3) is picked, fewer than 4 elements gives Undefined, and Nothing
 * passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprFourth : ExprUnOp {
        public ExprFourth(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) {
                return v;
            } else {
                Value[] vl = v.getValueList();
                if (vl.Length < 4)
                    return ValueUndefined.valueUndefined;
                else
                    return vl[3];
            }
        }
    }
}
