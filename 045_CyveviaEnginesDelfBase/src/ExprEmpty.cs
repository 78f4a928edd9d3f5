/*
 * The result is 1 when the operand's list has no elements and 0 otherwise.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprEmpty : ExprUnOp {
        public ExprEmpty(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            return ValueInt.New(v.getValueList().Length == 0);
        }
    }
}
