/*
 * The value is turned into a string through ToString; Undefined never gets here because ExprUnOp
 * returns it first.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprBool2String : ExprUnOp {
        public ExprBool2String(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            return ValueString.New(v.ToString());
        }
    }
}
