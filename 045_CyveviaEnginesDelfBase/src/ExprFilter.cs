/*
 * The list elements for which the predicate expression gives a nonzero Int are kept.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {
    public class ExprFilter : Expr {
        protected internal Expr fun;
        protected internal Expr exprList;

        public ExprFilter(Expr fun, Expr exprList) {
            this.fun = fun;
            this.exprList = exprList;
        }

        public override Value eval(Env env) {
            Value v = exprList.eval(env);
            // Undefined or Nothing input is returned as it is.
            if (v.Undefined || v.Nothing) return v;
            int resultSize = 0;
            Value[] exprListValue = ((ValueList)v).getValueList();
            Value[] result = new Value[exprListValue.Length];
            for (int i=0; i<exprListValue.Length; ++i) {
                // Each element is pushed as a local binding for the predicate and popped
                // afterwards, so env's bindings end as they began. For example, [3, 0, 5] with the
                // binding itself as the predicate gives [3, 5].
                env.push(exprListValue[i]);
                if (fun.eval(env).Int != 0) {
                    result[resultSize] = exprListValue[i];
                    ++resultSize;
                }
                env.pop();
            }
            // The full-length buffer is trimmed to the number of kept elements.
            Value[] tmp = new Value[resultSize];
            Array.Copy(result, 0, tmp, 0, resultSize);
            return ValueList.New(tmp);
        }
    }
}
