/*
 * Converts the operand to a string value through its ToString text.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprString2String : ExprUnOp
	{
		public ExprString2String(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    return ValueString.New(v.ToString());
		}
}
} // End of namespace Cyvevia.Engines.Delf.Base
