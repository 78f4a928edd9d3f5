/*
 * Zips several lists into a list of tuples. The argument expressions are wrapped in one ExprList
 * and evaluated together. Tuple oi holds element oi of every inner list, and the result stops at
 * the shortest inner list. For example, [1,2,3] and [a,b] give [[1,a],[2,b]].
 */
namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Zip: Splits a list form parameters</summary>
    /// <returns>A list</returns>

    public class ExprZip : Expr
    {
        /// <summary>A list of expressions.</summary>
        protected internal Expr exprList;

        /// <summary>Create a new Zip expression.</summary>
        /// <param name="elist">The expressions.</param>
        public ExprZip(Expr[] elist)
        {
            this.exprList = new ExprList(elist);
        }

        public override Value eval(Env env)
        {
            Value list = this.exprList.eval(env);
            if (list.Undefined || list.Nothing)
                return list;
            Value[] listVa = ((ValueList)list).getValueList();
            int len = listVa.Length;
            if (len == 0)
                return ValueList.New((Value[])null);
            // Starts high so the first inner length replaces it. Because len is at least 1 here,
            // outlen ends as the shortest inner length; lengths 3 and 2 give 2.
            int outlen = 1000000000;
            int i = 0;
            int j;
            for (; i < len; i++)
            {
                // An undefined or nothing inner list ends the zip early with a list built from a
                // null array, rather than returning that inner value.
                if (listVa[i].Undefined || listVa[i].Nothing)
                    return ValueList.New((Value[])null);
                j = ((ValueList)listVa[i]).getValueList().Length;
                if (j < outlen)
                    outlen = j;
            }
            Value[] retv = new Value[outlen];
            for (int oi = 0; oi < outlen; oi++)
            {
                Value[] rv = new Value[len];
                retv[oi] = ValueList.New(rv);
                i = 0;
                for (; i < len; i++)
                    rv[i] = ((ValueList)listVa[i]).getValueList()[oi];
            }
            return ValueList.New(retv);
        }
    }
}
