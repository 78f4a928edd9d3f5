using System;
using System.Collections;
namespace Cyvevia.Engines.ReportCompiler
{
	
	
	/// <summary> Expression grammar function object.</summary>
	class FunctionObj
	{
		/// <summary>
		/// Number of characters to skip after the parameters are resolved.
		/// </summary>
		virtual internal int JumpOver
		{
			get
			{
				return jumpOver;
			}
			
			set
			{
				jumpOver = value;
			}
			
		}
		/// <summary> Function name.</summary>
		virtual internal System.String Name
		{
			
			get
			{
				return name;
			}
			
			set
			{
				name = value;
			}
			
		}
		/// <summary> Function parameter count.</summary>
		virtual internal int ParamCount
		{
			
			get
			{
				// Counts the parameter strings added so far; ReportFunction matches functions on
				// this count.
				return params_Renamed.Count;
			}
			
		}
		/// <summary> Number of characters to jump over after resolving the parameters.</summary>
		private int jumpOver = 0;
		
		/// <summary> Function name.</summary>
		private System.String name = "";
		
		/// <summary> Parameter list.</summary>
		private System.Collections.ArrayList params_Renamed;
		
		/// <summary> Constructor.</summary>
		public FunctionObj()
		{
			params_Renamed = new System.Collections.ArrayList();
		}
		
		/// <summary> Add a parameter to list.
		/// 
		/// </summary>
		/// <param name="paramStr">Parameter expression.
		/// </param>
		internal virtual void  addParam(System.String paramStr)
		{
			// The parameter is kept as raw expression text and parsed only when ReportFunction
			// evaluates it.
			params_Renamed.Add(paramStr);
		}
		
		/// <summary> Get a certain parameter.
		/// 
		/// </summary>
		/// <param name="index">Parameter index.
		/// 
		/// </param>
		/// <returns> Parameter
		/// </returns>
		internal virtual System.String getParam(int index)
		{
			return (System.String) params_Renamed[index];
		}
	} // End class: FunctionObj
}
