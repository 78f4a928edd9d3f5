// CyveviaExprEvalUnit: the formula wrapper on PsEval that the report fields (040), the data providers and loop
// iterators (065, 015, 029, 007) use. A formula's bare names are data: each is read through the
// OnGet...DataEvent handlers, which give the name's value when it holds that type and else the default they
// are handed; names called with arguments go to OnIdentifierFunctionEvent. The value is computed when first
// read and again on ForceUpdate.
using System;
using PsEval;

namespace CyveviaExprEvalUnit
{
	public delegate string TGetStringDataEvent(string DataName, string DefaultValue);
	public delegate int TGetIntegerDataEvent(string DataName, int DefaultValue);
	public delegate double TGetFloatDataEvent(string DataName, double DefaultValue);
	public delegate bool TGetBooleanDataEvent(string DataName, bool DefaultValue);

	public class TCyveviaExprEval
	{
		string FExpr;
		TExpression FValue;
		public TGetStringDataEvent OnGetStringDataEvent;
		public TGetIntegerDataEvent OnGetIntegerDataEvent;
		public TGetFloatDataEvent OnGetFloatDataEvent;
		public TGetBooleanDataEvent OnGetBooleanDataEvent;
		public TIdentifierFunction OnIdentifierFunctionEvent;

		public TCyveviaExprEval(string Expr) { FExpr = Expr ?? ""; }

		public string Expr { get => FExpr; set { FExpr = value ?? ""; FValue = null; } }

		/// <summary>Parses the formula again, reading its data as it is now.</summary>
		public void ForceUpdate() => FValue = Units.CyveviaExprEvalUnit.Snapshot(PsEval.Units.PsEval.CreateExpression(FExpr, Identifier));

		TExpression Value { get { if (FValue == null) ForceUpdate(); return FValue; } }
		public TExprType ExprType => Value.ExprType;
		public bool BooleanValue => Value.AsBoolean();
		public double FloatValue => Value.AsFloat();
		public int IntegerValue => Value.ExprType == TExprType.etFloat ? (int)Math.Round(Value.AsFloat()) : Value.AsInteger();
		public string StringValue => Value.AsString();

		/// <summary>A bare name: the first handler that knows it in its own type gives its value (a name nobody
		/// knows counts 0); a call: the identifier function.</summary>
		TExpression Identifier(string Name, TParameterList Params)
		{
			if (Params != null)
				return OnIdentifierFunctionEvent?.Invoke(Name, Params);
			const string NoText = "\u0001";
			string s = OnGetStringDataEvent?.Invoke(Name, NoText) ?? NoText;
			if (s != NoText) return new TStringLiteral(s);
			double f = OnGetFloatDataEvent?.Invoke(Name, double.NaN) ?? double.NaN;
			if (!double.IsNaN(f)) return new TFloatLiteral(f);
			if (OnGetIntegerDataEvent != null && OnGetIntegerDataEvent(Name, 0) == OnGetIntegerDataEvent(Name, 1)) return new TIntegerLiteral(OnGetIntegerDataEvent(Name, 0));
			if (OnGetBooleanDataEvent != null && OnGetBooleanDataEvent(Name, false) == OnGetBooleanDataEvent(Name, true)) return new TBooleanLiteral(OnGetBooleanDataEvent(Name, false));
			return new TIntegerLiteral(0);
		}

		public void Free() { }
	}
}

namespace CyveviaExprEvalUnit.Units
{
	public sealed class CyveviaExprEvalUnit
	{
		/// <summary>The value of a parsed formula, computed once (a formula that can't be computed raises EExpression).</summary>
		internal static TExpression Snapshot(TExpression E)
		{
			switch (E.ExprType)
			{
				case TExprType.etBoolean: return new TBooleanLiteral(E.AsBoolean());
				case TExprType.etInteger: return new TIntegerLiteral(E.AsInteger());
				case TExprType.etFloat: return new TFloatLiteral(E.AsFloat());
				default: return E;
			}
		}
		static CyveviaExprEvalUnit() { }
	}
}
