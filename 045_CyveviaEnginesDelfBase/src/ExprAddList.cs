/*
 * Two lists are joined into a new one with the left elements first, so [a, b] and [c] give [a, b,
 * c].
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprAddList : ExprBinOp {
        public ExprAddList (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (lv.Nothing && rv.Nothing) {
                return lv;
            } else {
                // This point is reached when at most one side is Nothing, and each side is still
                // read through getValueList.
                int l0Cnt = lv.getValueList().Length;
                int l1Cnt = rv.getValueList().Length;
                Value[] tmp = new Value[l0Cnt + l1Cnt];
                Array.Copy(lv.getValueList(), 0, tmp,    0, l0Cnt);
                Array.Copy(rv.getValueList(), 0, tmp, l0Cnt, l1Cnt);
                return ValueList.New(tmp);
            }
        }
    }
}
