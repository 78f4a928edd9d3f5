/*
 * Compares two strings with the shared DomKnow.collator. The result is true when the comparison is
 * zero or negative, meaning left sorts at or before right.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprLeString : ExprBinOp
	{
		public ExprLeString(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{			
			int res = DomKnow.collator.Compare(lv.String.ToString(), rv.String.ToString());
		    return ValueInt.New(res <= 0);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
