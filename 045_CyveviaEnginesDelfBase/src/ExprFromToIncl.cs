/*
 * Builds a list of every integer from the first value up to the second, both ends included, or
 * Nothing when the range is empty.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprFromToIncl : Expr
	{
		internal Expr from, to;

		public ExprFromToIncl(Expr from, Expr to)
		{
			this.from = from;
			this.to = to;
		}
		
		public override Value eval(Env env)
		{
			Value l = from.eval(env);
			Value r = to.eval(env);

			// Both ends are evaluated before this check, so an Undefined on either side makes the
			// whole result Undefined.
			if (l.Undefined || r.Undefined) 
				return ValueUndefined.valueUndefined;
			else
			{
				int lo = l.Int;
				int hi = r.Int;
				if (lo > hi)
					return ValueNothing.valueNothing;
				else
				{
					// The size counts both ends: from 3 to 5 gives 5 + 1 - 3 = 3 slots, holding 3,
					// 4 and 5.
					Value[] valueArray = new Value[hi + 1 - lo];
					for (int i = 0; i <= hi - lo; i++)
					{
						valueArray[i] = ValueInt.New(lo + i);
					}
					return ValueList.New(valueArray);
				}
			}
		}			
	}
} // End of namespace Cyvevia.Engines.Delf.Base
