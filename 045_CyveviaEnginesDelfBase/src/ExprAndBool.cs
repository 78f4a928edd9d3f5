/*
 * This is a three-valued AND in which 0 is false. A false left side returns at once without
 * evaluating the right. An undefined left side still yields false if the right is 0, and stays
 * undefined otherwise. A true left side returns the right side as an Int, or the right side itself
 * when it is undefined.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprAndBool : Expr {
        protected internal Expr l;
        protected internal Expr r;

        public ExprAndBool (Expr l, Expr r) {
            this.l = l;
            this.r = r;
        }

        public override Value eval(Env env) {
            Value lv = l.eval(env);
            Value rv;
            if (lv.Undefined) {
                rv = r.eval(env);
                if (rv.Int == 0)
                    return ValueInt.New(rv.Int);
                else
                    return lv;
            } else if (lv.Int == 0) {
                return lv;
            } else {
                rv = r.eval(env);
                if (rv.Undefined)
                    return rv;
                else
                    return ValueInt.New(rv.Int);
            }
        }
    }
}
