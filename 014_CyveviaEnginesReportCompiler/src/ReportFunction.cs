using System;
using System.Collections;
using System.Xml;
namespace Cyvevia.Engines.ReportCompiler
{
	/// <description> Function object for product language (expressions).
	/// This object evaluates functions, and functions has to be 
	/// specifided in class.
	/// </description>
	class ReportFunction:ReportValue
	{
		private int FunctionNo
		{
			
			get
			{
				// Ok, do the function exist
				for (int i = 0; i < functions.Length; i++)
				{
					// Names match without regard to case, and the parameter count must also match,
					// so a wrong number of arguments gives -1 and the error in the constructor.
					if (functions[i].Name.ToUpper().Equals(function.Name.ToUpper()))
					{
						// Ok, is number of parameter equal to the function parameter
						if (functions[i].ParamCount == function.ParamCount)
							return i;
					}
				}
				
				return - 1;
			}
			
		}
		/// <summary> Constructor.</summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="index">Start pos in expression string.
		/// </param>
		/// <param name="obj">Function
		/// </param>
		public ReportFunction(CompilerExpressionEvaluator evaluator, int index, FunctionObj obj):base(evaluator, index, false)
		{
			function = obj;

            // The function runs at construction, not in evaluate(), so its result is fixed when
            // the node is built.
            int functionNo = FunctionNo;

		    ReportValue res;

			switch (functionNo)
			{
				case EMPTY_FUNCTION:
				    res = empty(getParam(functionNo, 0));
				    break;
			    case DATE_FUNCTION:
					res = date(getParam(functionNo, 0), getParam(functionNo, 1), getParam(functionNo, 2));
				    break;
			    case TIME_FUNCTION:
					res = time(getParam(functionNo, 0), getParam(functionNo, 1), getParam(functionNo, 2));
				    break;
				default:
					// Reached both for unknown names and for a known name with the wrong number of
					// arguments.
					throw new System.Exception(System.String.Format("Function error : \"{0}\" is not valid" ,function.Name));
			}
		    ObjectType = res.ObjectType;
		    Value = res.Value;
		}

        /// <summary> Get parameter for a function.
        /// 
        /// </summary>
        /// <param name="functionNo">Function number (index in functions)
        /// </param>
        /// <param name="paramIndex">Parameter number (index in params)
        /// </param>
        /// <returns> Result of the parameter expression.
        /// </returns>
        private ReportValue getParam(int functionNo, int paramIndex)
        {
            System.Collections.ArrayList expression = new System.Collections.ArrayList();
            int index = StartPos;

            // Each parameter's text is parsed on its own, starting at this function's position.
            Evaluator.generateElementList(expression, function.getParam(paramIndex), index);
            
            // A parameter declared as ADDRESS that is a bare field reference is passed unread, as
            // an address reference, so empty() can inspect the field itself.
            if ((expression.Count == 1) && (functions[functionNo].getParam(paramIndex) == CompilerFieldType.TypeNumber.ADDRESS) && (expression[0] is ReportAddress))
            {
                ReportAddress addr = (ReportAddress)expression[0];
                return new ReportValue(addr.Evaluator, Compiler.GetFieldAddressAttributesForRef(addr.addrRef), addr.StartPos);
            }
            
            Evaluator.generateExpressionTree(expression);

            // After tree building, a valid parameter reduces to one root node; anything else
            // throws.
            if (expression.Count == 1)
            {
                ReportExpression exp = (ReportExpression)expression[0];
                return exp.evaluate();
            }
            else
            {
                throw new System.Exception(System.String.Format("Parameter error : function \"{0}\" parameter {1} is not a valid expression" ,function.Name , System.Convert.ToString(paramIndex + 1)));
            }
            
		}


        /// <summary> Set function in function list.
        /// 
        /// </summary>
        /// <param name="index">Function number.
        /// </param>
        /// <param name="name">Function name.
        /// </param>
        /// <param name="params_Renamed">Parameter list.
        /// </param>
        /// <param name="result">Result type.
        /// </param>
        private static void setFunction(int index, System.String name, int[] params_Renamed, int result)
        {
            functions[index] = new Functions(name, params_Renamed, result);
        }
		/// <summary>Evaluates the function: empty</summary>
		private ReportValue empty(ReportValue addrRef)
		{
			bool res = true;
			// Expects an address reference; a value that is not an XmlElement makes this cast
			// throw.
			XmlElement fldAddressElement = (XmlElement) addrRef.Value;
			CompilerAddressInterface addrif = Compiler.GetInterfaceThatHandlesAddress(fldAddressElement);
			
			if (addrif != null)
			{
				int type = addrif.getFieldType(EnvList, fldAddressElement).get_Renamed();
				
				switch (type)
				{
					
					case CompilerFieldType.TypeNumber.BOOLEAN: 
						// A boolean counts as empty when it is false, and a number when its
						// magnitude is below EPSILON.
						res = !addrif.getBooleanFieldData(EnvList, fldAddressElement);
						break;
					
					case CompilerFieldType.TypeNumber.NUMBER: 
						res = System.Math.Abs(addrif.getNumberFieldData(EnvList, fldAddressElement)) < EPSILON;
						break;
					
					case CompilerFieldType.TypeNumber.STRING: 
						res = addrif.getStringFieldData(EnvList, fldAddressElement).Equals("");
						break;
					
					case CompilerFieldType.TypeNumber.DATE_TIME: 
						// Zero ticks is the marker for a missing date.
						res = addrif.getDateFieldData(EnvList, fldAddressElement).Ticks == 0;
						break;
					
					case CompilerFieldType.TypeNumber.STRING_ARRAY: 
						// Arrays never count as empty, whatever they hold.
						res = false;
						break;
					
					case CompilerFieldType.TypeNumber.ARRAY: 
						res = false;
						break;
					
					case CompilerFieldType.TypeNumber.UNDEFINED: 
						res = true;
						break;
					
					default: 
						throw new System.Exception(System.String.Format("Error : function empty do not recognize \"{0}\" as a type" ,System.Convert.ToString(type)));
					
				}
				return new ReportValue(Evaluator, res, StartPos);
			}
			else
			{
				throw new System.Exception("Can not find interface that handles address");
			}
		}
		/// <summary>Evaluates the date function, and returns the date as a date value
		/// that is compatible with the other date functions</summary>
		private ReportValue date(ReportValue year, ReportValue month, ReportValue day)
		{
			// Arguments are truncated to int; a date that does not exist, such as month 13, makes
			// the DateTime constructor throw.
			System.DateTime res = new System.DateTime((int) year.Double, (int) month.Double, (int) day.Double);
			return new ReportValue(Evaluator, ref res, true, StartPos);
		}
		
		/// <summary>Evaluates the time function</summary>
		private ReportValue time(ReportValue hour, ReportValue minute, ReportValue second)
		{
			// The time is set on 1 January of year 1, so only the time of day carries meaning.
			System.DateTime res = new System.DateTime(1, 1, 1, (int) hour.Double, (int) minute.Double, (int) second.Double);
			return new ReportValue(Evaluator, ref res, false, StartPos);
		}
		
		/// <summary> Identifies the 'empty' function.</summary>
		private const int EMPTY_FUNCTION = 0;
		
		/// <summary> Identifies the 'date' function.</summary>
		private const int DATE_FUNCTION = 1;
		
		/// <summary> Identifies the 'time' function.</summary>
		private const int TIME_FUNCTION = 2;
		
		/// <summary> Functions that is supported.</summary>
		internal static Functions[] functions;

		/// <summary> Function to evaluate.</summary>
		internal FunctionObj function;
		
		// Create all functions that 'exist'
		static ReportFunction()
		{
			// The array index must equal the *_FUNCTION constant, because the constructor switches
			// on the index FunctionNo finds.
			functions = new Functions[3];
			
			// The empty function
			int[] params_Renamed;
            params_Renamed = new int[]{CompilerFieldType.TypeNumber.ADDRESS};
			setFunction(EMPTY_FUNCTION, "empty", params_Renamed, CompilerFieldType.TypeNumber.BOOLEAN);
			
			// The date function
			params_Renamed = new int[]{CompilerFieldType.TypeNumber.NUMBER, CompilerFieldType.TypeNumber.NUMBER, CompilerFieldType.TypeNumber.NUMBER};
			setFunction(DATE_FUNCTION, "date", params_Renamed, CompilerFieldType.TypeNumber.DATE_TIME);
			
			// The time function
			params_Renamed = new int[]{CompilerFieldType.TypeNumber.NUMBER, CompilerFieldType.TypeNumber.NUMBER, CompilerFieldType.TypeNumber.NUMBER};
			// time is declared with DATE_TIME as its result type, the same as date.
			setFunction(TIME_FUNCTION, "time", params_Renamed, CompilerFieldType.TypeNumber.DATE_TIME);
		}
	} // End class: ReportFunction
}
