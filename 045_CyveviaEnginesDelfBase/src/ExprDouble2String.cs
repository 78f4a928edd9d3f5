/*
 * The value is turned into a string through ToString; ExprUnOp has already stopped Undefined.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDouble2String : ExprUnOp {
        public ExprDouble2String(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            return ValueString.New(v.ToString());
        }
    }
}
