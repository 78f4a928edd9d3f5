/*
 * Holds the size-sampling kind of expression, whose only state is an operator value. That value is
 * read from and written to an integer "Operator" XML attribute, and oieNoExpression means empty.
 */
namespace SizeSamplingExpressionUnit
{
using Borland.Delphi;
using TaExpressionUnit;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using TaStatementUnit;
using XmlUnit;
	[TUnitName("SizeSamplingExpressionUnit")]
	public class TSizeSamplingExpression : TTaExpression
	{
		/// <summary>
		/// oieNoExpression marks an empty expression; the constructor and EmptyExpression both set
		/// it.
		/// </summary>
		internal TOperatorInExpression FOperator;
		public TSizeSamplingExpression() : base(TExpressionType.etSizeSampling)
		{
			FOperator = TOperatorInExpression.oieNoExpression;
		}

		public bool ContainsSomething()
		{
			bool _;
			 _ = FOperator != TOperatorInExpression.oieNoExpression;
			return _;
		}

		/// <summary>
		/// Always returns the empty string, whatever the operator or arguments.
		/// </summary>
		public string ExpressionAsText(bool ShowInReport, ITaNotifyApp TaNotifyApp, [DefaultParameterValue(false)] bool AExtensive)
		{
			string _;
			_ = SysUtils.EmptyStr;
			return _;
		}

		public override void Read(IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);
			// The base class reads its part of the node first; the stored integer is then cast
			// back to the enum without a range check.
			FOperator = (TOperatorInExpression) TXml.IntegerAttr(TXml.k.fy, AExpressionNode, "Operator");
		}

		public override void Write(IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			TXml.AddIntegerAttr(TXml.k.fy, AExpressionNode, "Operator", (int) FOperator);
		}

		public void EmptyExpression()
		{
			FOperator = TOperatorInExpression.oieNoExpression;
		}

		static TSizeSamplingExpression()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SizeSamplingExpressionUnit.Units.SizeSamplingExpressionUnit).TypeHandle);
		}

	}
} 
