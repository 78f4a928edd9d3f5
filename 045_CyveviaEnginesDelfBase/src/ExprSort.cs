/*
 * Sorts a copy of a list with a user-supplied less-than expression, evaluated in the caller's
 * environment. Undefined and Nothing lists are returned unchanged.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprSort : Expr
	{
		protected internal Expr le;
		protected internal Expr exprList;
		
		public ExprSort(Expr le, Expr exprList)
		{
			this.le = le;
			this.exprList = exprList;
		}
		
		/// <summary>
		/// Pushes x and then y so the comparator can read both. Both are popped afterwards to
		/// restore env, and any nonzero result means x sorts before y.
		/// </summary>
		private bool less(Env env, Value x, Value y)
		{
			env.push(x);
			env.push(y);
			Value p = le.eval(env);
			env.pop();
			env.pop();
			return p.Int != 0;
		}
		    
		/// <summary>
		/// Insertion sort over v[lo..hi), with hi exclusive.
		/// </summary>
		private void qsort(Env env, Value[] v, int lo, int hi)
		{
		    // Ranges of zero or one element are already sorted.
		    if (lo < hi - 1)
		    {
			    for (int i = lo + 1; i < hi; i++)
			    {
		            int j;
		            Value x = v[i];
		            // An element moves left only while it is strictly less than its neighbour, so
		            // equal elements keep their original order.
		            for (j = i - 1; j >= lo && less(env, x, v[j]); j -= 1)
		                v[j + 1] = v[j];
		            v[j + 1] = x;
		        }
		    }
		}
		    
		public override Value eval(Env env)
		{
			Value lv = exprList.eval(env);
		    if (lv.Undefined || lv.Nothing)
				return lv;
		    else
		    {
				Value[] ol = ((ValueList)lv).getValueList();
				Value[] vl = new Value[ol.Length];
			        // The copy leaves the evaluated list itself unchanged.
			        Array.Copy(ol, 0, vl, 0, ol.Length);
			        qsort(env, vl, 0, ol.Length);
			        return ValueList.New(vl);
		        }
		    }
		}
} // End of namespace Cyvevia.Engines.Delf.Base
