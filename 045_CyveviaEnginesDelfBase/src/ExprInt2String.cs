/*
 * Converts the operand to a string value through its ToString text.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprInt2String : ExprUnOp
	{
		public ExprInt2String(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    return ValueString.New(v.ToString());
		    }
		}
} // End of namespace Cyvevia.Engines.Delf.Base
