/*
 * Lowercases a string value, returning Nothing unchanged.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprLowerCase : ExprUnOp
	{
		public ExprLowerCase(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		        return ValueNothing.valueNothing;
		    else 
		        return ValueString.New(((ValueString)v).String.ToLower());
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
