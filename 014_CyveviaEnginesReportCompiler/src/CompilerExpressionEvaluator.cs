/*
 * Parses an expression string into a tree of report expressions and evaluates it to a boolean.
 * parseExpression stores the compiler and environment list, then generateElementList scans the
 * text into a flat list of values, addresses, operators, functions and nested lists for
 * parenthesised parts, recording each element's character offset in the full string.
 * generateExpressionTree then repeatedly picks the unused operator of highest priority and folds
 * its neighbours into it until one element remains, collapsing nested lists as it meets them. The
 * remaining root is evaluated and its result type checked.
 */
namespace Cyvevia.Engines.ReportCompiler
{
	using System;
	using System.Collections;

	internal class CompilerExpressionEvaluator
	{
		virtual public ReportCompiler Compiler
		{
			get
			{
				return compiler;
			}
			
		}
		virtual public CompilerEnvironmentList EnvList
		{
			get
			{
				return envList;
			}
			
		}
		/// <summary>
		/// Both are assigned by parseExpression before any element is built, so they hold the
		/// values of the most recent call.
		/// </summary>
		internal ReportCompiler compiler;
		internal CompilerEnvironmentList envList;
		
		/// <summary>
		/// Skips plain spaces only; tabs and other whitespace are not skipped. Returns
		/// exprStr.Length when the rest of the string is all spaces.
		/// </summary>
		internal virtual int skipSpace(System.String exprStr, int startPos)
		{
			while (startPos < exprStr.Length && exprStr[startPos] == ' ')
				startPos++;
			return startPos;
		}
		
		/// <summary>
		/// Case-insensitive prefix test at startIndex that returns false when findStr would run
		/// past the end, so Substring is never asked for too many characters. E.g. checkString("AND
		/// ", "a and b", 2) compares "and " with "AND " and returns true.
		/// </summary>
		internal virtual bool checkString(System.String findStr, System.String exprStr, int startIndex)
		{
			if (!(findStr.Length + startIndex > exprStr.Length))
				return exprStr.Substring(startIndex, (startIndex + findStr.Length) - startIndex).ToUpper().Equals(findStr.ToUpper());
			return false;
		}
		
		/// <summary>
		/// Linear search with no escape handling, so the next quote always ends a quoted string.
		/// Returns -1 when c does not occur.
		/// </summary>
		internal virtual int findFirst(char c, System.String exprStr, int startIndex)
		{
			while (startIndex < exprStr.Length)
			{
				if (exprStr[startIndex] == c)
					return startIndex;
				startIndex++;
			}
			
			return - 1;
		}
		
		/// <summary>
		/// Called with startIndex just past an opening startChar, hence the count starts at 1. For
		/// "(a(b))" from index 1 the count goes 1, 2, 1, 0 and index 5 is returned; unbalanced text
		/// returns -1.
		/// </summary>
		internal virtual int findMatching(char startChar, char endChar, System.String exprStr, int startIndex)
		{
			int parCount = 1;
			while (startIndex < exprStr.Length)
			{
				if (exprStr[startIndex] == startChar)
					parCount++;
				else if (exprStr[startIndex] == endChar)
				{
					parCount--;
					if (parCount == 0)
						return startIndex;
				}
				startIndex++;
			}
			return - 1;
		}
		
		/// <summary>
		/// startPos is the offset of exprStr within the full expression and is added to every
		/// stored position, so elements of nested lists report positions in the original text.
		/// Elements are appended in source order, and each parenthesised part becomes a nested
		/// ArrayList instead of an element.
		/// </summary>
		internal virtual void  generateElementList(System.Collections.ArrayList elementList, System.String exprStr, int startPos)
		{
			int endPos;
			int currPos = 0;
			currPos = skipSpace(exprStr, currPos);
			while (currPos < exprStr.Length)
			{
				FunctionObj functionObj;

				int start;
				
				ArrayList subElementList;
				// Dispatch on the first character of the next element; currPos never points at a
				// space here, because spaces are skipped before the loop and after each element.
				switch (exprStr[currPos])
				{
					
					// Quoted text becomes a string value without its quotes; an unclosed quote
					// throws.
					case '\'':  endPos = findFirst('\'', exprStr, currPos + 1);
						if (endPos >= 0)
						{
							elementList.Add(new ReportValue(this, exprStr.Substring(currPos + 1, (endPos) - (currPos + 1)), currPos + startPos));
							currPos = endPos + 1;
						}
						else
							throw new System.Exception("exception_termination_of_string");
						break;
					
					// The inner text is parsed recursively into its own list; its offset is
					// currPos + startPos + 1 because the substring starts after the '('.
					// Unbalanced parentheses give -1 and throw.
					case '(':  endPos = findMatching('(', ')', exprStr, currPos + 1);
						if (endPos > currPos)
						{
							subElementList = new System.Collections.ArrayList();
							generateElementList(subElementList, exprStr.Substring(currPos + 1, (endPos) - (currPos + 1)), currPos + startPos + 1);
							elementList.Add(subElementList);
							currPos = endPos + 1;
						}
						else
							throw new System.Exception("exception_termination_of_par");
						break;
					
					// Brackets do not nest, so the first ']' ends the address text.
					case '[':  endPos = findFirst(']', exprStr, currPos + 1);
						if (endPos > currPos)
						{
							elementList.Add(new ReportAddress(this, exprStr.Substring(currPos + 1, (endPos) - (currPos + 1)), currPos + startPos));
							currPos = endPos + 1;
						}
						else
							throw new System.Exception("exception_termination_of_bracket");
						break;
					
					// A '<' or '>' that is the last character becomes the plain comparison operator.
					case '<':  if (currPos < exprStr.Length - 1)
						{
							// Two-character forms are checked first: "<=" gives code 1 and "<>"
							// code 2, each consuming both characters; anything else gives code 0
							// and consumes one.
							switch (exprStr[currPos + 1])
							{
								case '=':  elementList.Add(new ReportOperator(this, 1, currPos + startPos));
									currPos += 2;
									break;
								
								case '>':  elementList.Add(new ReportOperator(this, 2, currPos + startPos));
									currPos += 2;
									break;
								
								default: 
									elementList.Add(new ReportOperator(this, 0, currPos + startPos));
									currPos++;
									break;
								
							}
						}
						else
						{
							elementList.Add(new ReportOperator(this, 0, currPos + startPos));
							currPos++;
						}
						break;
					
					// ">=" gives code 3; a lone '>' gives code 4, also when it is the last
					// character.
					case '>':  if (currPos < exprStr.Length - 1)
						{
							switch (exprStr[currPos + 1])
							{
								
								case '=':  elementList.Add(new ReportOperator(this, 3, currPos + startPos));
									currPos += 2;
									break;
								
								default: 
									elementList.Add(new ReportOperator(this, 4, currPos + startPos));
									currPos++;
									break;
								
							}
						}
						else
						{
							elementList.Add(new ReportOperator(this, 4, currPos + startPos));
							currPos++;
						}
						break;
					
					case '=':  elementList.Add(new ReportOperator(this, 5, currPos + startPos));
						currPos++;
						break;
					
					case '+':  elementList.Add(new ReportOperator(this, 10, currPos + startPos));
						currPos++;
						break;
					
					// A '-' at the start of a list or right after another operator gets code 14,
					// otherwise 11; in "3 - -2" the first '-' gets 11 and the second 14.
					case '-':  if (elementList.Count == 0 || elementList[elementList.Count - 1] is ReportOperator)
							elementList.Add(new ReportOperator(this, 14, currPos + startPos));
						else
							elementList.Add(new ReportOperator(this, 11, currPos + startPos));
						currPos++;
						break;
					
					case '*':  elementList.Add(new ReportOperator(this, 12, currPos + startPos));
						currPos++;
						break;
					
					case '/':  elementList.Add(new ReportOperator(this, 13, currPos + startPos));
						currPos++;
						break;
					
					default: 
						// Keyword operators need a trailing space and match in any case, so a
						// keyword at the very end of the text or directly followed by '(' is not
						// taken as an operator here.
						if (checkString("AND ", exprStr, currPos))
						{
							elementList.Add(new ReportOperator(this, 7, currPos + startPos));
							currPos += 4;
						}
						else if (checkString("OR ", exprStr, currPos))
						{
							elementList.Add(new ReportOperator(this, 8, currPos + startPos));
							currPos += 3;
						}
						else if (checkString("XOR ", exprStr, currPos))
						{
							elementList.Add(new ReportOperator(this, 9, currPos + startPos));
							currPos += 4;
						}
						else if (checkString("NOT ", exprStr, currPos))
						{
							elementList.Add(new ReportOperator(this, 6, currPos + startPos));
							currPos += 4;
						}
						else
						{
							// Any other text is tried first as a call of the form name(args) and
							// only then as a number.
							functionObj = new FunctionObj();
							if (isFunction(elementList, exprStr, currPos, functionObj))
							{
								// JumpOver covers the name and its parenthesised arguments, so
								// currPos lands just after the closing ')'.
								currPos += functionObj.JumpOver;
							}
							else
							{
								// Numbers are runs of digits and dots. Double.Parse uses the
								// invariant culture, so the dot is always the decimal separator.
								start = currPos;
								while (currPos < exprStr.Length && ((exprStr[currPos] >= '0' && exprStr[currPos] <= '9') || exprStr[currPos] == '.'))
								{
									currPos++;
								}
								// No digit or dot consumed means no element starts here, so
								// parsing stops with an exception. A run such as "1.2.3" is
								// consumed whole and makes Double.Parse throw.
								if (currPos != start)
								{
									elementList.Add(new ReportValue(this, System.Double.Parse(exprStr.Substring(start, (currPos) - (start)), System.Globalization.CultureInfo.InvariantCulture), start + startPos));
								}
								else
									throw new System.Exception("exception_operator_or_value_required");
							}
						}
						break;
					
				}
				// Skipping spaces after every element keeps the loop condition and the switch
				// looking at real content.
				currPos = skipSpace(exprStr, currPos);
			}
		}
		
		/// <summary>
		/// Takes letters from currPos up to the first '(' as the name, then splits the argument
		/// text on commas at depth 1, trimming each piece and dropping empty ones; commas inside
		/// nested parentheses stay in their argument. At the matching ')' it adds a ReportFunction
		/// and returns true. For "max(a, (b,c))" the name is "max", the parameters are "a" and
		/// "(b,c)", and JumpOver is 13. A non-letter before any '(' returns false without adding
		/// anything.
		/// </summary>
		internal virtual bool isFunction(System.Collections.ArrayList elementList, System.String exprStr, int currPos, FunctionObj obj)
		{
			int depth = 0;
			int startParPos = 0;
			System.String s;
			int i = currPos;
			while (i < exprStr.Length)
			{
				char ch = exprStr[i];
				if (ch == '(')
				{
					depth++;
					if (depth == 1)
					{
						startParPos = i + 1;
						obj.Name = exprStr.Substring(currPos, (i) - (currPos));
					}
				}
				else if (ch == ')')
				{
					depth--;
					if (depth == 0)
					{
						obj.JumpOver = i - currPos + 1;
						s = exprStr.Substring(startParPos, (i) - (startParPos)).Trim();
						if (!s.Equals(""))
							obj.addParam(s);
						elementList.Add(new ReportFunction(this, currPos, obj));
						return true;
					}
				}
				else if (ch == ',')
				{
					if (depth == 1)
					{
						s = exprStr.Substring(startParPos, (i) - (startParPos)).Trim();
						if (!s.Trim().Equals(""))
							obj.addParam(s);
						startParPos = i + 1;
					}
				}
				else if (depth == 0 && (('A' > ch || ch > 'Z') && ('a' > ch || ch > 'z')))
				{
					// this can't be a function
					break;
				}
				i++;
			}
			return false;
		}
		
		/// <summary>
		/// Returns the index of the operator to fold next, or -1 if none. While scanning, every
		/// nested ArrayList is replaced by the single expression its own tree reduces to, throwing
		/// if it does not reduce to exactly one. Operators whose e1 is set are already folded and
		/// count as operands. Among equal priorities the first wins, but a later operator whose
		/// leftToRight() is false replaces it.
		/// </summary>
		internal virtual int getFirstOperatorWithHighestPrio(System.Collections.ArrayList elementList)
		{
			int highestPrio = - 1;
			int index = - 1;
			for (int i = 0; i < elementList.Count; i++)
			{
				if (elementList[i] is System.Collections.ArrayList)
				{
					System.Collections.ArrayList subList = (System.Collections.ArrayList) elementList[i];
					generateExpressionTree(subList);
					if (subList.Count != 1)
						throw new System.Exception("exception_one_value");
					ReportExpression reportExpr = (ReportExpression) subList[0];
					elementList.RemoveAt(i);
					elementList.Insert(i, reportExpr);
				}
				if (elementList[i] is ReportOperator)
				{
					ReportOperator op = (ReportOperator) elementList[i];
					if (op.e1 == null)
					{
						// operator not used
						if (highestPrio < op.Prio)
						{
							index = i;
							highestPrio = op.Prio;
						}
						else if (highestPrio == op.Prio && !op.leftToRight())
							index = i;
					}
				}
			}
			return index;
		}
		
		/// <summary>
		/// Reduces elementList in place to one root. A one-operand operator takes its right
		/// neighbour as e1; a two-operand one takes the right as e2 and the left as e1, and the
		/// operator stays in their place. A neighbour that is an unfolded operator is rejected. If
		/// * ranks above +, [2, +, 3, *, 4] becomes [2, +, (3*4)] and then one element.
		/// </summary>
		internal virtual void  generateExpressionTree(System.Collections.ArrayList elementList)
		{
			ReportExpression reportExpr;

			// A single element still goes through the scan so a lone nested list is collapsed into
			// its expression.
			if (elementList.Count == 1)
				getFirstOperatorWithHighestPrio(elementList);
			while (elementList.Count > 1)
			{
				int index = getFirstOperatorWithHighestPrio(elementList);
				if (index != - 1)
				{
					ReportOperator op = (ReportOperator) elementList[index];
					if (op.Operands == 1)
					{
						if (index < elementList.Count - 1)
						{
							System.Object tmpObj = elementList[index + 1];
							elementList.RemoveAt(index + 1);
							reportExpr = (ReportExpression) tmpObj;
							if (reportExpr is ReportOperator && ((ReportOperator) reportExpr).e1 == null)
								throw new System.Exception("exception_unary_operator_must_get_one_operand");
							op.e1 = reportExpr;
							op.e2 = null;
						}
						else
							throw new System.Exception("exception_unary_operator_must_get_one_operand");
					}
					else
					{
						// A two-operand operator needs a neighbour on each side; one at either end
						// of the list throws.
						if (0 < index && index < elementList.Count - 1)
						{
							// Removing the right neighbour first leaves index - 1 pointing at the
							// left operand; removing the left first would shift the right one down
							// to index.
							System.Object tmpObj = elementList[index + 1];
							elementList.RemoveAt(index + 1);
							reportExpr = (ReportExpression) tmpObj;
							if (reportExpr is ReportOperator && ((ReportOperator) reportExpr).e1 == null)
								throw new System.Exception("exception_binary_op2_error");
							op.e2 = reportExpr;
							tmpObj = elementList[index - 1];
							elementList.RemoveAt(index - 1);
							reportExpr = (ReportExpression) tmpObj;
							if (reportExpr is ReportOperator && ((ReportOperator) reportExpr).e1 == null)
								throw new System.Exception("exception_binary_op1_error");
							op.e1 = reportExpr;
						}
						else
							throw new System.Exception("exception_binary_op_must_get_two_operands");
					}
				}
				else
					throw new System.Exception("exception_can_not_find_operator");
			}
		}
		
		/// <summary>
        /// parse and evaluate an expression string
        /// </summary>
        /// <param name="compiler">The report compiler object.</param>
        /// <param name="envList">The environment list</param>
        /// <param name="exprStr">an expression string to parse and evaluate</param>
        /// <returns>a boolean after evaluating the expression</returns>
		public virtual bool parseExpression(ReportCompiler compiler, CompilerEnvironmentList envList, System.String exprStr)
		{
			
			ArrayList elementList = new System.Collections.ArrayList();
			
			// Stored before parsing so the environment is in place when elements are built and
			// evaluated.
			this.compiler = compiler;
			this.envList = envList;

			if (!exprStr.Trim().Equals(""))
			{
				generateElementList(elementList, exprStr, 0);
				generateExpressionTree(elementList);
				if (elementList.Count == 1)
				{
					ReportExpression reportExpr = (ReportExpression) elementList[0];
					// Any failure inside, including the illegal-result-type exception thrown just
					// below, is replaced by the single exception_in_evaluation exception. A result
					// with type code 3 is cast to bool and one with type code 0 counts as false.
					try
					{
						ReportValue reportValue = reportExpr.evaluate();
						if (reportValue.ObjectType == 3)
                            return (bool)reportValue.Value;
						else if (reportValue.ObjectType == 0)
							return false;
						else
                            throw new System.Exception("exception_illegal_result_type");
					}
					catch (System.Exception)
					{
                        throw new System.Exception("exception_in_evaluation");
					}
				}
				else
                    throw new System.Exception("exception_op_and_operands_do_not_match");
			}
			else
                throw new System.Exception("exception_not_an_expression");
		}
	}
}
