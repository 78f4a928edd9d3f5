/*
 * One list, or two lists walked in step, is filtered and mapped, and the mapped values are either
 * summed or collected. Each element or pair is pushed onto env as local bindings. filtFun decides
 * whether to keep it, and mapFun computes what it contributes. Bindings are popped after every
 * step, early returns included, so env's stack ends where it started.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprForall : Expr {
        /// <summary>
        /// This shared adder is used only through subClassEval, so its null operands are never
        /// evaluated.
        /// </summary>
        protected internal static ExprAddDouble add = new ExprAddDouble(null, null);
        protected internal Expr filtFun;
        protected internal Expr mapFun;
        protected internal Expr l0;
        protected internal Expr l1;
        /// <summary>
        /// When true, the mapped values are summed as doubles; when false, they are returned as a
        /// list.
        /// </summary>
        protected internal bool withSum;

        public ExprForall(Expr filtFun, Expr mapFun, Expr l0, Expr l1, bool withSum) {
            this.filtFun = filtFun;
            this.mapFun = mapFun;
            this.l0 = l0;
            this.l1 = l1;
            this.withSum = withSum;
        }

        public ExprForall(Expr filtFun, Expr mapFun, Expr l0, bool withSum) {
            this.filtFun = filtFun;
            this.mapFun = mapFun;
            this.l0 = l0;
            this.l1 = null;
            this.withSum = withSum;
        }

        public override Value eval(Env env) {
            if (withSum) {
                if (l1 != null) {
                    // Both lists are evaluated before either is checked, and an Undefined or
                    // Nothing left list is returned ahead of the right one.
                    Value lv0 = l0.eval(env);
                    Value lv1 = l1.eval(env);
                    if (lv0.Undefined || lv0.Nothing) return lv0;
                    if (lv1.Undefined || lv1.Nothing) return lv1;
                    Value[] lv0Value = lv0.getValueList();
                    Value[] lv1Value = lv1.getValueList();
                    int lv0Size = lv0Value.Length;
                    int lv1Size = lv1Value.Length;
                    // Pairing stops at the shorter list, so lists of 3 and 5 items give 3 steps.
                    int min = (lv0Size < lv1Size) ? lv0Size : lv1Size;
                    // The sum starts from Nothing, so an empty walk, or a filter that keeps
                    // nothing, returns Nothing.
                    Value result = ValueNothing.valueNothing;
                    for (int i=0; i<min; ++i) {
                        // The left element is pushed first, so the right element ends up on top of
                        // the stack.
                        env.push(lv0Value[i]);
                        env.push(lv1Value[i]);
                        Value v = filtFun.eval(env);
                        // An early return here first pops this step's bindings from env.
                        if (v.Undefined) { env.pop(2); return v; }
                        if (v.Int != 0) {
                            Value rv = mapFun.eval(env);
                            if (rv.Undefined) { env.pop(2); return rv; }
                            // The total builds up through ExprAddDouble, which gives Nothing only
                            // while both sides are Nothing.
                            result = add.subClassEval(result, rv);
                        }
                        env.pop(2);
                    }
                    return result;
                } else {
                    Value lv0 = l0.eval(env);
                    if (lv0.Undefined || lv0.Nothing) return lv0;
                    Value[] lv0Value = lv0.getValueList();
                    int min = lv0Value.Length;
                    Value result = ValueNothing.valueNothing;
                    for (int i=0; i<min; ++i) {
                        env.push(lv0Value[i]);
                        Value v = filtFun.eval(env);
                        if (v.Undefined) { env.pop(); return v; }
                        if (v.Int != 0) {
                            Value rv = mapFun.eval(env);
                            if (rv.Undefined) { env.pop(); return rv; }
                            result = add.subClassEval(result, rv);
                        }
                        env.pop();
                    }
                    return result;
                }
            } else { // no sum
                if (l1 != null) {
                    Value lv0 = l0.eval(env);
                    Value lv1 = l1.eval(env);
                    if (lv0.Undefined || lv0.Nothing) return lv0;
                    if (lv1.Undefined || lv1.Nothing) return lv1;
                    Value[] lv0Value = lv0.getValueList();
                    Value[] lv1Value = lv1.getValueList();
                    int lv0Size = lv0Value.Length;
                    int lv1Size = lv1Value.Length;
                    int min = (lv0Size < lv1Size) ? lv0Size : lv1Size;
                    // The array is sized for the case where every element is kept, and
                    // ValueList.New gets resultSize so only kept entries form the list.
                    Value[] result = new Value[min];
                    int resultSize = 0;
                    for (int i=0; i<min; ++i) {
                        env.push(lv0Value[i]);
                        env.push(lv1Value[i]);
                        Value v = filtFun.eval(env);
                        if (v.Undefined) { env.pop(2); return v; }
                        if (v.Int != 0) {
                            // Unlike in the sum branches, an Undefined mapped value is stored in
                            // the list rather than ending the walk.
                            result[resultSize++] = mapFun.eval(env);
                        }
                        env.pop(2);
                    }
                    return ValueList.New(result, resultSize);
                } else {
                    // The single-list form takes the same steps with one binding pushed and popped
                    // per element.
                    Value lv0 = l0.eval(env);
                    if (lv0.Undefined || lv0.Nothing) return lv0;
                    Value[] lv0Value = lv0.getValueList();
                    int min = lv0Value.Length;
                    Value[] result = new Value[min];
                    int resultSize = 0;
                    for (int i=0; i<min; ++i) {
                        env.push(lv0Value[i]);
                        Value v = filtFun.eval(env);
                        if (v.Undefined) { env.pop(); return v; }
                        if (v.Int != 0) {
                            result[resultSize++] = mapFun.eval(env);
                        }
                        env.pop();
                    }
                    return ValueList.New(result, resultSize);
                }
            }
        }
    }
}
