/*
 * A list of lists is flattened into one list, and Nothing elements are skipped because they
 * contribute no items.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprConcat : Expr {
        protected internal Expr exprList;

        public ExprConcat (Expr exprList) {
            this.exprList = exprList;
        }

        public override Value eval(Env env) {
            Value v = exprList.eval(env);
            // An Undefined or Nothing outer value is returned as it is.
            if (v.Undefined || v.Nothing)
                return v;
            Value[] vl0 = ((ValueList)v).getValueList();
            int vl0Cnt = vl0.Length;
            if (vl0Cnt == 0)
                return ValueList.New((Value[])null);
            // count result list length
            int tmpLength = 0;
            for (int i=0; i<vl0Cnt; ++i) {
                // Any Undefined element stops the work and returns a list built from a null array
                // instead of a partial result.
                if (vl0[i].Undefined) return ValueList.New((Value[])null);
                if (!vl0[i].Nothing) {
                    tmpLength += ((ValueList)vl0[i]).getValueList().Length;
                }
            }
            // collect elements
            Value[] tmp = new Value[tmpLength];
            int tmpIndex = 0;
            for (int i=0; i<vl0Cnt; ++i) {
                if (!vl0[i].Nothing) {
                    int vl1Cnt = ((ValueList)vl0[i]).getValueList().Length;
                    Array.Copy(((ValueList)vl0[i]).getValueList(), 0, tmp,  tmpIndex, vl1Cnt);
                    tmpIndex += vl1Cnt;
                }
            }
            
            return ValueList.New(tmp);
        }
    }
}
