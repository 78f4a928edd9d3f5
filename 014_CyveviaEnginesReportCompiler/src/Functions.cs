using System;
namespace Cyvevia.Engines.ReportCompiler
{
	
	
	/// <summary> Expression grammar function class.</summary>
	class Functions
	{
		/// <summary> Function name.</summary>
		virtual public System.String Name
		{
			
			get
			{
				return name;
			}
			
		}
		/// <summary> Function parameter count.</summary>
		virtual public int ParamCount
		{
			
			get
			{
				// The parameter count is the length of the type array, so a function needs one
				// type entry for each argument.
				return params_Renamed.Length;
			}
			
		}
		/// <summary> Function result type.</summary>
		virtual public int Result
		{
			
			get
			{
				return result;
			}
			
		}
		/// <summary> Function name.</summary>
		private System.String name;
		
		/// <summary> Parameter list.</summary>
		private int[] params_Renamed;
		
		/// <summary> Result type.</summary>
		private int result;
		
		/// <summary> Constructor.</summary>
		/// <param name="name">Function name.
		/// </param>
		/// <param name="params_Renamed">Parameter list.
		/// </param>
		/// <param name="result">Result type.
		/// </param>
		public Functions(System.String name, int[] params_Renamed, int result)
		{
			this.name = name;
			this.params_Renamed = params_Renamed;
			this.result = result;
		}
		
		/// <summary> Returns the parameter type for a certain parameter in function.
		/// 
		/// </summary>
		/// <param name="index">Parameter index.
		/// 
		/// </param>
		/// <returns> Parameter type.
		/// </returns>
		public virtual int getParam(int index)
		{
			// The value is a CompilerFieldType.TypeNumber code, which getParam in ReportFunction
			// checks for ADDRESS.
			return params_Renamed[index];
		}
	} // End class: Functions
}
