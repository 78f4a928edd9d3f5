namespace Cyvevia.Engines.ReportCompiler
{
	/// <summary> Base class for expression element object.</summary>
	abstract class ReportExpression
	{
		/// <summary> Parser object that this element belongs to.</summary>
		private CompilerExpressionEvaluator evaluator;
		
		virtual public CompilerExpressionEvaluator Evaluator
		{
			get
			{
				return evaluator;
			}
		}
		/// <summary>
		/// Reaches through the evaluator; a null evaluator makes this throw.
		/// </summary>
		virtual public ReportCompiler Compiler
		{
			get
			{
				return evaluator.Compiler;
			}
		}
		virtual public CompilerEnvironmentList EnvList
		{
			get
			{
				return evaluator.EnvList;
			}
		}
		virtual public int StartPos
		{
			get
			{
				return startPos;
			}
			
			set
			{
				startPos = value;
			}
		}
		/// <summary> Start position of expression name in expression string</summary>
		private int startPos = - 1;
		
		/// <summary> Constructor.</summary>
		/// <param name="evaluator">Parser object that this element belongs to.
		/// </param>
		/// <param name="index">Start position of expression element.
		/// </param>
		public ReportExpression(CompilerExpressionEvaluator evaluator, int index)
		{
			this.evaluator = evaluator;
			startPos = index;
		}
		
		/// <summary> Evaluate the expression element.
		/// 
		/// </summary>
		/// <returns> Expression element.
		/// </returns>
		internal abstract ReportValue evaluate();
	} // End class: ReportExpression
}
