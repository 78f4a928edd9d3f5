using System;
namespace Cyvevia.Engines.ReportCompiler
{
	
	
	/// <summary> Value types that expression parser and evaluator support.
	/// 
	/// </summary>
	class ReportValue:ReportExpression
	{
		virtual public int ObjectType
		{
			get
			{
				return objectType;
			}
			
			set
			{
				objectType = value;
			}
			
		}
		virtual public Object Value
		{
			
			get
			{
				return value_Renamed;
			}
			
			set
			{
				value_Renamed = value;
			}
			
		}
		/// <summary> Value expressed as a boolean.
		/// 
		/// </summary>
		/// <exception cref="Exception">Thrown if illegal type conversion.
		/// </exception>
		virtual public bool Boolean
		{
			
			get
			{
				// An undefined value reads as false here, and as 0, "" or zero ticks in the
				// getters below, so expressions with missing data still evaluate.
				if (objectType == BOOLEAN_VALUE)
					return (bool) value_Renamed;
				else if (objectType == UNDEFINED_VALUE)
					return false;
				else
					throw new System.Exception("Type error: Illegal conversion to boolean");
			}
			
		}
		/// <summary> Value expressed as a number.
		/// 
		/// </summary>
		/// <exception cref="Exception">Thrown if illegal type conversion.
		/// </exception>
		virtual public double Double
		{
			
			get
			{
				if (objectType == NUMBER_VALUE)
					return (double) value_Renamed;
				else if (objectType == UNDEFINED_VALUE)
					return 0;
				else
					throw new System.Exception("Type error: Illegal conversion to double");
			}
			
		}
		/// <summary> Value expressed as a string.
		/// 
		/// </summary>
		/// <exception cref="Exception">Thrown if illegal type conversion.
		/// </exception>
		virtual public System.String String
		{
			
			get
			{
				if (objectType == STRING_VALUE)
					return (System.String) value_Renamed;
				else if (objectType == UNDEFINED_VALUE)
					return "";
				else
					throw new System.Exception("Type error: Illegal conversion to string");
			}
			
		}
		/// <summary> Value expressed as a DateTime.
		/// 
		/// </summary>
		/// <exception cref="Exception">Thrown if illegal type conversion.
		/// </exception>
		virtual public System.DateTime Date
		{
			
			get
			{
				if (objectType == DATE_VALUE)
					return (System.DateTime) value_Renamed;
				else if (objectType == UNDEFINED_VALUE)
				{
					return new System.DateTime(0);
				}
				else
					throw new System.Exception("Type error: Illegal conversion to date");
			}
			
		}
		/// <summary> Value expressed as a DateTime.
		/// 
		/// </summary>
		/// <exception cref="Exception">Thrown if illegal type conversion.
		/// </exception>
		virtual public System.DateTime Time
		{
			
			get
			{
				if (objectType == TIME_VALUE)
					return (System.DateTime) value_Renamed;
				else if (objectType == UNDEFINED_VALUE)
				{
					return new System.DateTime(0);
				}
				else
					throw new System.Exception("Type error: Illegal conversion to time");
			}
			
		}
		/// <summary> Value expressed as an address reference.
		/// 
		/// </summary>
		/// <exception cref="Exception">Thrown if illegal type conversion.
		/// </exception>
		virtual public System.Xml.XmlElement AddressRef
		{
			
			get
			{
				// Has no undefined fallback, unlike the other getters; only a true address
				// reference converts.
				if (objectType == ADDRESS_REF_VALUE)
					return (System.Xml.XmlElement) value_Renamed;
				else
					throw new System.Exception("Type error : Illegal conversion to address reference");
			}
			
		}
		/// <summary> Type of this value expression.</summary>
		private int objectType = NOT_SET_VALUE;
		
		/// <summary> Value of this value expression.</summary>
		private System.Object value_Renamed = null;
		
		/// <summary> Constructs an undefined value expression.
		/// 
		/// </summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="index">Expression start position.
		/// </param>
		/// <param name="isUndefined">Indicates wheter expression is undefined.
		/// </param>
		public ReportValue(CompilerExpressionEvaluator evaluator, int index, bool isUndefined):base(evaluator, index)
		{
			if (isUndefined)
			{
				value_Renamed = null;
				objectType = UNDEFINED_VALUE;
			}
		}
		
		/// <summary> Constructs a string value expression.
		/// 
		/// </summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="value_Renamed">String to contain.
		/// </param>
		/// <param name="index">Expression start position.
		/// </param>
		public ReportValue(CompilerExpressionEvaluator evaluator, System.String value_Renamed, int index):base(evaluator, index)
		{
			this.value_Renamed = value_Renamed;
			this.objectType = STRING_VALUE;
		}
		
		/// <summary> Constructs a number value expression.
		/// 
		/// </summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="value_Renamed">Number to contain.
		/// </param>
		/// <param name="index">Expression start position.
		/// </param>
		public ReportValue(CompilerExpressionEvaluator evaluator, double value_Renamed, int index):base(evaluator, index)
		{
			this.value_Renamed = value_Renamed;
			this.objectType = NUMBER_VALUE;
		}
		
		/// <summary> Constructs a boolean value expression.
		/// 
		/// </summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="value_Renamed">Boolean to contain.
		/// </param>
		/// <param name="index">Expression start position.
		/// </param>
		public ReportValue(CompilerExpressionEvaluator evaluator, bool value_Renamed, int index):base(evaluator, index)
		{
			this.value_Renamed = value_Renamed;
			this.objectType = BOOLEAN_VALUE;
		}
		
		/// <summary> Constructs a date value expression.
		/// 
		/// </summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="value_Renamed">Date/time to contain.
		/// </param>
		/// <param name="isDate">Indicates that it is a date/time object.
		/// </param>
		/// <param name="index">Expression start position.
		/// </param>
		public ReportValue(CompilerExpressionEvaluator evaluator, ref System.DateTime value_Renamed, bool isDate, int index):base(evaluator, index)
		{
			// A new DateTime is built from the ticks, so only the ticks are kept and the Kind is
			// reset.
			this.value_Renamed = new System.DateTime(value_Renamed.Ticks);
			this.objectType = isDate?DATE_VALUE:TIME_VALUE;
		}
		
		/// <summary> Constructs an address reference, i.e. a reference to
		/// a data variable or array.
		/// 
		/// </summary>
		/// <param name="evaluator">Expression evaluator.
		/// </param>
		/// <param name="addrElement">Address XML element.
		/// </param>
		/// <param name="index">Expression start position.
		/// </param>
		public ReportValue(CompilerExpressionEvaluator evaluator, System.Xml.XmlElement addrElement, int index):base(evaluator, index)
		{
			value_Renamed = addrElement;
			this.objectType = ADDRESS_REF_VALUE;
		}
		/// <summary> Evaluate the expression element.
		/// 
		/// </summary>
		/// <returns> Expression element.
		/// </returns>
		internal override ReportValue evaluate()
		{
			// A literal is already its own result.
			return this;
		}
		
		/// <summary>Tolerance used when comparing numbers with zero.</summary>
		internal const double EPSILON = 1e-05;
		
		/// <summary>Expression type not set yet.</summary>
		internal const int NOT_SET_VALUE = - 1;
		
		/// <summary>Expression type undefined value.</summary>
		internal const int UNDEFINED_VALUE = 0;
		
		/// <summary>Expression type number value.</summary>
		internal const int NUMBER_VALUE = 1;
		
		/// <summary>Expression type string value.</summary>
		internal const int STRING_VALUE = 2;
		
		/// <summary>Expression type boolean value.</summary>
		internal const int BOOLEAN_VALUE = 3;
		
		/// <summary>Expression type address refence</summary>
		internal const int ADDRESS_REF_VALUE = 4;
		
		/// <summary>Expression type date</summary>
		internal const int DATE_VALUE = 5;
		
		/// <summary>Expression type time</summary>
		internal const int TIME_VALUE = 6;
	} // End class: ReportValue
}
