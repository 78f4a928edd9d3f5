/*
 * A value is turned into its string form; the class is not an ExprUnOp, so Undefined is converted
 * too.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDate2String : Expr {
        protected internal Expr e;

        public ExprDate2String(Expr e) {
            this.e = e;

        }

        public override Value eval(Env env) {
            Value v = e.eval(env);
            return ValueString.New(v.ToString());
        }
    }
}
