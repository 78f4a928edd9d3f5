using System;

namespace Cyvevia.Engines.ReportCompiler
{

    /// <description> Report compiler expression operator.
    /// </description>
    class ReportOperator : ReportExpression
    {
        /// <summary> Indicates that operator is not yet set.</summary>
        internal const int NOT_SET_OP = -1;

        /// <summary> Less operator. '&lt;'</summary>
        internal const int LESS_OP = 0;

        /// <summary> Less or equal operator. '&lt;='</summary>
        internal const int LESS_OR_EQUAL_OP = 1;

        /// <summary> Not equal operator. '&lt;&gt;'</summary>
        internal const int NOT_EQUAL_OP = 2;

        /// <summary> Greater or equal operator. '&gt;='</summary>
        internal const int GREATER_OR_EQUAL_OP = 3;

        /// <summary> Greater operator. '&gt;'</summary>
        internal const int GREATER_OP = 4;

        /// <summary> Equal operator. '='</summary>
        internal const int EQUAL_OP = 5;

        /// <summary> Logical not. '!'</summary>
        internal const int NOT_OP = 6;

        /// <summary> Logical and. '&amp;&amp;'</summary>
        internal const int AND_OP = 7;

        /// <summary> Logical or. '||'</summary>
        internal const int OR_OP = 8;

        /// <summary> Logical xor. '^^'</summary>
        internal const int XOR_OP = 9;

        /// <summary> Addition. '+'</summary>
        internal const int ADD_OP = 10;

        /// <summary> Substraction. '-'</summary>
        internal const int SUB_OP = 11;

        /// <summary> Multiplication. '*'</summary>
        internal const int MULT_OP = 12;

        /// <summary> Division. '/'</summary>
        internal const int DIV_OP = 13;

        /// <summary> Change sign operator. '-'</summary>
        internal const int CHG_SIGN_OP = 14;

        /// <summary> First operand.</summary>
        internal ReportExpression e1;

        /// <summary> Second operand</summary>
        internal ReportExpression e2;

        /// <summary> Operator type value.</summary>
        internal int op;

        /// <summary> Gives priority of the operator. A higher number in this method
        /// makes higher priority.
        /// 
        /// </summary>
        /// <returns> Priority of the operator.
        /// </returns>
        virtual public int Prio
        {

            get
            {
                // Higher binds tighter: for a + b * c the multiplication, at 6, binds before the
                // addition, at 5; unary ops bind tightest at 7.
                switch (op)
                {

                    case OR_OP:
                        return 0;

                    case AND_OP:
                        return 1;

                    case XOR_OP:
                        return 2;

                    case NOT_EQUAL_OP:
                    case EQUAL_OP:
                        return 3;

                    case LESS_OP:
                    case LESS_OR_EQUAL_OP:
                    case GREATER_OP:
                    case GREATER_OR_EQUAL_OP:
                        return 4;

                    case ADD_OP:
                    case SUB_OP:
                        return 5;

                    case MULT_OP:
                    case DIV_OP:
                        return 6;

                    case NOT_OP:
                    case CHG_SIGN_OP:
                        return 7;

                    // NOT_SET_OP and unknown codes throw here, so the op must be set before
                    // priorities are compared.
                    default:
                        throw new System.Exception(System.String.Format("Internal error : Illegal operator {0}" ,System.Convert.ToString(op)));
                }
            }
        }

        /// <summary> Gives number of operands for an operator.
        /// 
        /// </summary>
        /// <returns> Number of operand.
        /// </returns>
        virtual public int Operands
        {
            get
            {
                // Unary operators use only e1, and e2 stays null.
                if (op == CHG_SIGN_OP || op == NOT_OP)
                    return 1;
                else
                    return 2;
            }
        }


        /// <summary> Constructor.</summary>
        /// <param name="evaluator">Parser object that this element belongs to.
        /// </param>
        /// <param name="op">Operator type.
        /// </param>
        /// <param name="pos">Position in expression.
        /// </param>
        public ReportOperator(CompilerExpressionEvaluator evaluator, int op, int pos)
            : base(evaluator, pos)
        {
            this.op = op;
            e1 = null;
            e2 = null;
            StartPos = pos;
        }
        /// <summary> Evaluates if operator evaluates from left to right or right to left.
        /// 
        /// </summary>
        /// <returns> - true to evaluate left to right.
        /// </returns>
        public virtual bool leftToRight()
        {
            // Change sign operators is the only ops that may be called
            // from right to left.
            return op != CHG_SIGN_OP && op != NOT_OP;
        }

        /// <summary> Logical and operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalAnd(ReportExpression e1, ReportExpression e2)
        {
            // Short-circuits: when e1 is false, e2 is not evaluated, so its type errors do not
            // show. The same holds for || when e1 is true.
            return new ReportValue(Evaluator, e1.evaluate().Boolean && e2.evaluate().Boolean, StartPos);
        }

        /// <summary> Logical or operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalOr(ReportExpression e1, ReportExpression e2)
        {
            return new ReportValue(Evaluator, e1.evaluate().Boolean || e2.evaluate().Boolean, StartPos);
        }

        /// <summary> Logical xor operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalXor(ReportExpression e1, ReportExpression e2)
        {
            // Unlike && and ||, both sides are always evaluated.
            return new ReportValue(Evaluator, e1.evaluate().Boolean ^ e2.evaluate().Boolean, StartPos);
        }

        /// <summary> Logical equal operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalEqual(ReportExpression e1, ReportExpression e2)
        {
            ReportValue v1 = e1.evaluate();
            ReportValue v2 = e2.evaluate();

            // Mixed types are allowed only when one side is undefined; the undefined side then
            // converts to the other side's default, so undefined = 0 is true.
            if (v1.ObjectType == v2.ObjectType ||
                v1.ObjectType == ReportValue.UNDEFINED_VALUE ||
                v2.ObjectType == ReportValue.UNDEFINED_VALUE)
            {

                // The order of checks decides the comparison: number before string before date
                // before boolean.
                if (v1.ObjectType == ReportValue.NUMBER_VALUE ||
                    v2.ObjectType == ReportValue.NUMBER_VALUE)
                    return new ReportValue(Evaluator, v1.Double == v2.Double, StartPos);
                else if (v1.ObjectType == ReportValue.STRING_VALUE ||
                         v2.ObjectType == ReportValue.STRING_VALUE)
                    return new ReportValue(Evaluator, v1.String.Equals(v2.String), StartPos);
                else if (v1.ObjectType == ReportValue.DATE_VALUE ||
                         v2.ObjectType == ReportValue.DATE_VALUE)
                {
                    return new ReportValue(Evaluator, v1.Date.Ticks == v2.Date.Ticks, StartPos);
                }

                if (v1.ObjectType == ReportValue.BOOLEAN_VALUE ||
                    v2.ObjectType == ReportValue.BOOLEAN_VALUE)
                    return new ReportValue(Evaluator, v1.Boolean == v2.Boolean, StartPos);
                else
                    return new ReportValue(Evaluator, true, StartPos);
            }
            else
            {
                throw new System.Exception(System.String.Format("Type error : {0} need two identical types" , "="));
            }
        }

        /// <summary> Logical less operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalLess(ReportExpression e1, ReportExpression e2)
        {
            ReportValue v1 = e1.evaluate();
            ReportValue v2 = e2.evaluate();
            if (v1.ObjectType == v2.ObjectType ||
                v1.ObjectType == ReportValue.UNDEFINED_VALUE ||
                v2.ObjectType == ReportValue.UNDEFINED_VALUE)
            {

                // Undefined against a number reads as 0, and against a string as "", which sorts
                // first under ordinal comparison.
                if (v1.ObjectType == ReportValue.NUMBER_VALUE ||
                    v2.ObjectType == ReportValue.NUMBER_VALUE)
                    return new ReportValue(Evaluator, (v1.Double < v2.Double), StartPos);

                else if (v1.ObjectType == ReportValue.STRING_VALUE ||
                         v2.ObjectType == ReportValue.STRING_VALUE)
                    return new ReportValue(Evaluator, (System.String.CompareOrdinal(v1.String, v2.String) < 0), StartPos);

                else if (v1.ObjectType == ReportValue.DATE_VALUE ||
                         v2.ObjectType == ReportValue.DATE_VALUE)
                {
                    return new ReportValue(Evaluator, (v1.Date.Ticks < v2.Date.Ticks), StartPos);
                }

                // Both sides undefined gives true for <, and also for >, <= and >=, so every
                // ordering holds at once.
                if (v1.ObjectType == ReportValue.UNDEFINED_VALUE ||
                    v2.ObjectType == ReportValue.UNDEFINED_VALUE)
                    return new ReportValue(Evaluator, true, StartPos);

                // Reached only for two booleans, which cannot be ordered. The same applies in the
                // other ordering operators.
                throw new System.Exception("Operator do not take boolean <");
            }
            else
            {
                throw new System.Exception("Operator must get two identical types");
            }
        }

        /// <summary> Logical less or equal operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalLessOrEqual(ReportExpression e1, ReportExpression e2)
        {
            ReportValue v1 = e1.evaluate();
            ReportValue v2 = e2.evaluate();

            if (v1.ObjectType == v2.ObjectType
                || v1.ObjectType == ReportValue.UNDEFINED_VALUE
                || v2.ObjectType == ReportValue.UNDEFINED_VALUE)
            {

                if (v1.ObjectType == ReportValue.NUMBER_VALUE ||
                    v2.ObjectType == ReportValue.NUMBER_VALUE)
                    return new ReportValue(Evaluator, (v1.Double <= v2.Double), StartPos);

                else if (v1.ObjectType == ReportValue.STRING_VALUE ||
                         v2.ObjectType == ReportValue.STRING_VALUE)
                    return new ReportValue(Evaluator, (System.String.CompareOrdinal(v1.String, v2.String) <= 0), StartPos);

                else if (v1.ObjectType == ReportValue.DATE_VALUE ||
                         v2.ObjectType == ReportValue.DATE_VALUE)
                {
                    return new ReportValue(Evaluator, (v1.Date.Ticks <= v2.Date.Ticks), StartPos);
                }

                if (v1.ObjectType == ReportValue.UNDEFINED_VALUE ||
                    v2.ObjectType == ReportValue.UNDEFINED_VALUE)
                    return new ReportValue(Evaluator, true, StartPos);

                throw new System.Exception("Operator do not take boolean");
            }
            else
            {
                throw new System.Exception("Operator must get two identical types");
            }
        }

        /// <summary> Logical greater operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalGreater(ReportExpression e1, ReportExpression e2)
        {
            ReportValue v1 = e1.evaluate();
            ReportValue v2 = e2.evaluate();
            if (v1.ObjectType == v2.ObjectType ||
                v1.ObjectType == ReportValue.UNDEFINED_VALUE ||
                v2.ObjectType == ReportValue.UNDEFINED_VALUE)
            {

                if (v1.ObjectType == ReportValue.NUMBER_VALUE ||
                    v2.ObjectType == ReportValue.NUMBER_VALUE)
                    return new ReportValue(Evaluator, (v1.Double > v2.Double), StartPos);

                else if (v1.ObjectType == ReportValue.STRING_VALUE ||
                         v2.ObjectType == ReportValue.STRING_VALUE)
                    return new ReportValue(Evaluator, (System.String.CompareOrdinal(v1.String, v2.String) > 0), StartPos);

                else if (v1.ObjectType == ReportValue.DATE_VALUE ||
                         v2.ObjectType == ReportValue.DATE_VALUE)
                {
                    return new ReportValue(Evaluator, (v1.Date.Ticks > v2.Date.Ticks), StartPos);
                }

                if (v1.ObjectType == ReportValue.UNDEFINED_VALUE ||
                    v2.ObjectType == ReportValue.UNDEFINED_VALUE)
                    return new ReportValue(Evaluator, true, StartPos);

                throw new System.Exception("Operator do not take boolean >");
            }
            else
            {
                throw new System.Exception("Operator must get two identical types >");
            }
        }

        /// <summary> Logical greater or equal operator evaluation.
        /// 
        /// </summary>
        /// <returns> Value of evaluation.
        /// </returns>
        internal virtual ReportValue evalGreaterOrEqual(ReportExpression e1, ReportExpression e2)
        {
            ReportValue v1 = e1.evaluate();
            ReportValue v2 = e2.evaluate();
            if (v1.ObjectType == v2.ObjectType || v1.ObjectType == ReportValue.UNDEFINED_VALUE || v2.ObjectType == ReportValue.UNDEFINED_VALUE)
            {

                if (v1.ObjectType == ReportValue.NUMBER_VALUE || v2.ObjectType == ReportValue.NUMBER_VALUE) return new ReportValue(Evaluator, (v1.Double >= v2.Double), StartPos);

                else if (v1.ObjectType == ReportValue.STRING_VALUE || v2.ObjectType == ReportValue.STRING_VALUE) return new ReportValue(Evaluator, (System.String.CompareOrdinal(v1.String, v2.String) >= 0), StartPos);

                else if (v1.ObjectType == ReportValue.DATE_VALUE ||	v2.ObjectType == ReportValue.DATE_VALUE)
                {
                    return new ReportValue(Evaluator, (v1.Date.Ticks >= v2.Date.Ticks), StartPos);
                }

                if (v1.ObjectType == ReportValue.UNDEFINED_VALUE || v2.ObjectType == ReportValue.UNDEFINED_VALUE) return new ReportValue(Evaluator, true, StartPos);

				throw new System.Exception("Operator do not take boolean >=");
			}
			else
			{
			    throw new System.Exception("Operator must get two identical types >=");
			}
		}
		
		/// <summary> Logical not equal operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalNotEqual(ReportExpression e1, ReportExpression e2)
		{
			ReportValue v1 = e1.evaluate();
		    ReportValue v2 = e2.evaluate();
			if (v1.ObjectType == v2.ObjectType || v1.ObjectType == ReportValue.UNDEFINED_VALUE || v2.ObjectType == ReportValue.UNDEFINED_VALUE)
			{
				
				// Boolean is checked before date here, the other way round from evalEqual; since
				// types must match or one be undefined, the result is the same.
				if (v1.ObjectType == ReportValue.NUMBER_VALUE ||	v2.ObjectType == ReportValue.NUMBER_VALUE)
					return new ReportValue(Evaluator, !(v1.Double == v2.Double), StartPos);
				else if (v1.ObjectType == ReportValue.STRING_VALUE ||	v2.ObjectType == ReportValue.STRING_VALUE)
					return new ReportValue(Evaluator, !v1.String.Equals(v2.String), StartPos);
				else if (v1.ObjectType == ReportValue.BOOLEAN_VALUE ||	v2.ObjectType == ReportValue.BOOLEAN_VALUE)
					return new ReportValue(Evaluator, !(v1.Boolean == v2.Boolean), StartPos);
				else if (v1.ObjectType == ReportValue.DATE_VALUE ||	v2.ObjectType == ReportValue.DATE_VALUE)
				{
					return new ReportValue(Evaluator, !(v1.Date.Ticks == v2.Date.Ticks), StartPos);
				}
				
				// Both sides undefined gives true here, while evalEqual also gives true, so
				// undefined is both equal and not equal to undefined.
				if (v1.ObjectType == ReportValue.UNDEFINED_VALUE || v2.ObjectType == ReportValue.UNDEFINED_VALUE) return new ReportValue(Evaluator, true, StartPos);
				
				throw new System.Exception("exception_operator_type_error");
			}
			else
			{
				throw new System.Exception("exception_operator_must_get_two_identical_types");
			}
		}
		
		/// <summary> Logical add operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalAdd(ReportExpression e1, ReportExpression e2)
		{
			ReportValue v1 = e1.evaluate();
			ReportValue v2 = e2.evaluate();
			if (v1.ObjectType == v2.ObjectType ||v1.ObjectType == ReportValue.UNDEFINED_VALUE ||v2.ObjectType == ReportValue.UNDEFINED_VALUE)
			{
				
				// + adds numbers and joins strings; undefined acts as 0 or "", for example
				// undefined + "x" gives "x".
				if (v1.ObjectType == ReportValue.NUMBER_VALUE ||v2.ObjectType == ReportValue.NUMBER_VALUE)
					return new ReportValue(Evaluator, v1.Double + v2.Double, StartPos);
				
				else if (v1.ObjectType == ReportValue.STRING_VALUE ||	v2.ObjectType == ReportValue.STRING_VALUE)
					return new ReportValue(Evaluator, v1.String + v2.String, StartPos);
				
				// Two undefined values give the boolean true, not a number or a string.
				if (v1.ObjectType == ReportValue.UNDEFINED_VALUE ||v2.ObjectType == ReportValue.UNDEFINED_VALUE) return new ReportValue(Evaluator, true, StartPos);
				
				// Reached for two booleans, and also for two dates, which cannot be added.
				throw new System.Exception("exception_operator_do_not_take_boolean");
			}
			else
			{
				throw new System.Exception("exception_operator_must_get_two_identical_types");
			}
		}
		
		/// <summary> Logical substract operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalSub(ReportExpression e1, ReportExpression e2)
		{
			// No type check is made; non-numbers throw from the Double getter, and undefined
			// counts as 0.
			return new ReportValue(Evaluator, e1.evaluate().Double - e2.evaluate().Double, StartPos);
		}
		
		/// <summary> Logical multiply operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalMult(ReportExpression e1, ReportExpression e2)
		{
			return new ReportValue(Evaluator, e1.evaluate().Double * e2.evaluate().Double, StartPos);
		}
		
		/// <summary> Logical division operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalDiv(ReportExpression e1, ReportExpression e2)
		{
			// The divisor is evaluated before the dividend, so with a zero divisor e1 is never
			// evaluated.
			double divide = e2.evaluate().Double;
			
			// Any divisor with magnitude below 0.00001 gives 0 instead of infinity or NaN; for
			// example, 5 / 0 gives 0.
			if (System.Math.Abs(divide) < 0.00001)
				return new ReportValue(Evaluator, 0, StartPos);
			else
				return new ReportValue(Evaluator, e1.evaluate().Double / divide, StartPos);
		}
		
		/// <summary> Logical not operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalNot(ReportExpression e1)
		{
			return new ReportValue(Evaluator, !e1.evaluate().Boolean, StartPos);
		}
		
		/// <summary> Logical sign change operator evaluation.
		/// 
		/// </summary>
		/// <returns> Value of evaluation.
		/// </returns>
		internal virtual ReportValue evalChgSign(ReportExpression e1)
		{
			// Undefined becomes -0.0, which compares equal to 0.
			return new ReportValue(Evaluator, - e1.evaluate().Double, StartPos);
		}
		
		/// <summary> Evaluate the expression element.
		/// 
		/// </summary>
		/// <returns> Expression element.
		/// </returns>
		internal override ReportValue evaluate()
		{
			// Dispatches on op; each eval method decides its own type rules.
			switch (op)
			{
				
				case XOR_OP: 
					return evalXor(e1, e2);
				
				case OR_OP: 
					return evalOr(e1, e2);
				
				case AND_OP: 
					return evalAnd(e1, e2);
				
				case NOT_OP: 
					return evalNot(e1);
				
				case CHG_SIGN_OP: 
					return evalChgSign(e1);
				
				case EQUAL_OP: 
					return evalEqual(e1, e2);
				
				case LESS_OP: 
					return evalLess(e1, e2);
				
				case LESS_OR_EQUAL_OP: 
					return evalLessOrEqual(e1, e2);
				
				case GREATER_OP: 
					return evalGreater(e1, e2);
				
				case GREATER_OR_EQUAL_OP: 
					return evalGreaterOrEqual(e1, e2);
				
				case NOT_EQUAL_OP: 
					return evalNotEqual(e1, e2);
				
				case ADD_OP: 
					return evalAdd(e1, e2);
				
				case SUB_OP: 
					return evalSub(e1, e2);
				
				case MULT_OP: 
					return evalMult(e1, e2);
				
				case DIV_OP: 
					return evalDiv(e1, e2);
				
				default: 
					// NOT_SET_OP and unknown codes end up here.
					throw new System.Exception("exception_illegal_operator");
				
			}
		}
	} // End class: ReportOperator
}
