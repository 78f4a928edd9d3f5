// PsEval: the expression evaluator of the key ratio formulas (044), structured info columns (060) and report
// fields (040, 065). CreateExpression parses a formula with numbers, 'texts', TRUE/FALSE, + - * /, comparisons
// (= <> < > <= >=), AND, OR, NOT and brackets; every other name, bare or called with arguments NAME(a, b), is
// handed to the caller's TIdentifierFunction while the formula is parsed, which gives its value as an
// expression (a bare name as a call's argument comes as its text, of type etChar).
using System;
using System.Globalization;
using Borland.Vcl;

namespace PsEval
{
	public enum TExprType { etInteger, etFloat, etString, etBoolean, etChar, etEmpty, etFunction }

	public enum TExprError { eeNone, eeEvaluation }

	public class EExpression : Exception { public EExpression(string Msg) : base(Msg) { } }

	public delegate TExpression TIdentifierFunction(string Identifier, TParameterList ParameterList);

	public abstract class TExpression
	{
		public abstract TExprType ExprType { get; }
		public virtual string AsString()
		{
			switch (ExprType)
			{
				case TExprType.etBoolean: return AsBoolean() ? "True" : "False";
				case TExprType.etInteger: return AsInteger().ToString(CultureInfo.InvariantCulture);
				default: return AsFloat().ToString(CultureInfo.InvariantCulture);
			}
		}
		public virtual double AsFloat() => ExprType == TExprType.etInteger ? AsInteger() : throw new EExpression("Expression is not a number");
		public virtual int AsInteger() => throw new EExpression("Expression is not an integer");
		public virtual bool AsBoolean() => throw new EExpression("Expression is not a boolean");
		/// <summary>The value; 0 and Error set when it cannot be evaluated.</summary>
		public double AsFloat(ref TExprError Error)
		{
			try { return AsFloat(); } catch (Exception) { Error = TExprError.eeEvaluation; return 0; }
		}
		public void Free() { }
	}

	public class TStringLiteral : TExpression
	{
		readonly string FValue; readonly TExprType FType;
		public TStringLiteral(string Value) : this(Value, TExprType.etString) { }
		internal TStringLiteral(string Value, TExprType Type) { FValue = Value ?? ""; FType = Type; }
		public override TExprType ExprType => FType;
		public override string AsString() => FValue;
	}

	public class TFloatLiteral : TExpression
	{
		readonly double FValue;
		public TFloatLiteral(double Value) { FValue = Value; }
		public override TExprType ExprType => TExprType.etFloat;
		public override double AsFloat() => FValue;
	}

	public class TIntegerLiteral : TExpression
	{
		readonly int FValue;
		public TIntegerLiteral(int Value) { FValue = Value; }
		public override TExprType ExprType => TExprType.etInteger;
		public override int AsInteger() => FValue;
	}

	public class TBooleanLiteral : TExpression
	{
		readonly bool FValue;
		public TBooleanLiteral(bool Value) { FValue = Value; }
		public override TExprType ExprType => TExprType.etBoolean;
		public override bool AsBoolean() => FValue;
	}

	public class TParameterList : TList
	{
		public TExpression get_Param(int Index) => (TExpression)get_Items(Index);
	}

	/// <summary>An operator and its operands; evaluated when its value is asked for.</summary>
	class TOperator : TExpression
	{
		readonly string FOp; readonly TExpression FLeft, FRight;
		public TOperator(string Op, TExpression Left, TExpression Right) { FOp = Op; FLeft = Left; FRight = Right; }
		static bool IsNum(TExpression E) => E.ExprType == TExprType.etInteger || E.ExprType == TExprType.etFloat;
		static bool IsText(TExpression E) => E.ExprType == TExprType.etString || E.ExprType == TExprType.etChar;
		public override TExprType ExprType
		{
			get
			{
				switch (FOp)
				{
					case "NOT": case "AND": case "OR": case "=": case "<>": case "<": case ">": case "<=": case ">=": return TExprType.etBoolean;
					case "NEG": return FLeft.ExprType;
					case "/": return TExprType.etFloat;
					case "+" when IsText(FLeft) || IsText(FRight): return TExprType.etString;
					default: return FLeft.ExprType == TExprType.etInteger && FRight.ExprType == TExprType.etInteger ? TExprType.etInteger : TExprType.etFloat;
				}
			}
		}
		public override string AsString() => ExprType == TExprType.etString ? FLeft.AsString() + FRight.AsString() : base.AsString();
		public override int AsInteger()
		{
			if (ExprType != TExprType.etInteger) throw new EExpression("Expression is not an integer");
			int a = FLeft.AsInteger();
			switch (FOp) { case "NEG": return -a; case "+": return a + FRight.AsInteger(); case "-": return a - FRight.AsInteger(); default: return a * FRight.AsInteger(); }
		}
		public override double AsFloat()
		{
			if (ExprType == TExprType.etInteger) return AsInteger();
			if (ExprType != TExprType.etFloat) throw new EExpression("Expression is not a number");
			double a = FLeft.AsFloat();
			switch (FOp)
			{
				case "NEG": return -a;
				case "+": return a + FRight.AsFloat();
				case "-": return a - FRight.AsFloat();
				case "*": return a * FRight.AsFloat();
				default: double b = FRight.AsFloat(); if (b == 0) throw new EExpression("Division by zero"); return a / b;
			}
		}
		public override bool AsBoolean()
		{
			switch (FOp)
			{
				case "NOT": return !FLeft.AsBoolean();
				case "AND": return FLeft.AsBoolean() && FRight.AsBoolean();
				case "OR": return FLeft.AsBoolean() || FRight.AsBoolean();
			}
			int c = IsNum(FLeft) && IsNum(FRight) ? FLeft.AsFloat().CompareTo(FRight.AsFloat())
				: FLeft.ExprType == TExprType.etBoolean && FRight.ExprType == TExprType.etBoolean ? FLeft.AsBoolean().CompareTo(FRight.AsBoolean())
				: string.Compare(FLeft.AsString(), FRight.AsString(), StringComparison.CurrentCultureIgnoreCase);
			switch (FOp) { case "=": return c == 0; case "<>": return c != 0; case "<": return c < 0; case ">": return c > 0; case "<=": return c <= 0; default: return c >= 0; }
		}
	}

	/// <summary>Recursive descent: Or := And {OR And}; And := Not {AND Not}; Not := [NOT] Cmp; Cmp := Sum [op Sum];
	/// Sum := Term {+|- Term}; Term := Unary {*|/ Unary}; Unary := [-] Atom.</summary>
	class TParser
	{
		readonly string S; readonly TIdentifierFunction FIdentifier; int P;
		public TParser(string Expr, TIdentifierFunction Identifier) { S = Expr ?? ""; FIdentifier = Identifier; }

		void Blank() { while (P < S.Length && char.IsWhiteSpace(S[P])) P++; }
		bool Sym(string Op) { Blank(); if (string.CompareOrdinal(S, P, Op, 0, Op.Length) != 0) return false; P += Op.Length; return true; }
		bool Word(string W)
		{
			Blank();
			int e = P + W.Length;
			if (e > S.Length || string.Compare(S, P, W, 0, W.Length, StringComparison.OrdinalIgnoreCase) != 0 || (e < S.Length && (char.IsLetterOrDigit(S[e]) || S[e] == '_'))) return false;
			P = e; return true;
		}
		EExpression Error(string What) => new EExpression(What + " at position " + (P + 1) + " in expression (" + S + ")");

		public TExpression Parse()
		{
			if (S.Trim() == "") return new TStringLiteral("", TExprType.etEmpty);
			var E = Or(); Blank();
			if (P < S.Length) throw Error("Unexpected '" + S[P] + "'");
			return E;
		}
		TExpression Or() { var E = And(); while (Word("OR")) E = new TOperator("OR", E, And()); return E; }
		TExpression And() { var E = Not(); while (Word("AND")) E = new TOperator("AND", E, Not()); return E; }
		TExpression Not() => Word("NOT") ? new TOperator("NOT", Not(), null) : Cmp();
		TExpression Cmp()
		{
			var E = Sum();
			foreach (string Op in new[] { "<>", "<=", ">=", "=", "<", ">" })
				if (Sym(Op)) return new TOperator(Op, E, Sum());
			return E;
		}
		TExpression Sum() { var E = Term(); for (;;) { if (Sym("+")) E = new TOperator("+", E, Term()); else if (Sym("-")) E = new TOperator("-", E, Term()); else return E; } }
		TExpression Term() { var E = Unary(); for (;;) { if (Sym("*")) E = new TOperator("*", E, Unary()); else if (Sym("/")) E = new TOperator("/", E, Unary()); else return E; } }
		TExpression Unary() => Sym("-") ? new TOperator("NEG", Unary(), null) : Sym("+") ? Unary() : Atom(false);

		TExpression Atom(bool Argument)
		{
			Blank();
			if (P >= S.Length) throw Error("Missing operand");
			char c = S[P];
			if (Sym("(")) { var E = Or(); if (!Sym(")")) throw Error("Missing ')'"); return E; }
			if (c == '\'' || c == '"')
			{
				int e = S.IndexOf(c, P + 1);
				if (e < 0) throw Error("Unterminated text");
				string T = S.Substring(P + 1, e - P - 1); P = e + 1;
				return new TStringLiteral(T);
			}
			if (char.IsDigit(c) || c == '.')
			{
				int b = P;
				while (P < S.Length && (char.IsDigit(S[P]) || S[P] == '.')) P++;
				string N = S.Substring(b, P - b);
				return N.Contains(".") ? new TFloatLiteral(double.Parse(N, CultureInfo.InvariantCulture))
					: int.TryParse(N, out int I) ? new TIntegerLiteral(I) : new TFloatLiteral(double.Parse(N, CultureInfo.InvariantCulture));
			}
			if (!(char.IsLetter(c) || c == '_')) throw Error("Unexpected '" + c + "'");
			int s = P;
			while (P < S.Length && (char.IsLetterOrDigit(S[P]) || S[P] == '_' || S[P] == '.')) P++;
			string Name = S.Substring(s, P - s);
			if (string.Equals(Name, "TRUE", StringComparison.OrdinalIgnoreCase)) return new TBooleanLiteral(true);
			if (string.Equals(Name, "FALSE", StringComparison.OrdinalIgnoreCase)) return new TBooleanLiteral(false);
			TParameterList Params = null;
			if (Sym("("))
			{
				Params = new TParameterList();
				if (!Sym(")"))
				{
					do Params.Add(Argument_()); while (Sym(","));
					if (!Sym(")")) throw Error("Missing ')'");
				}
			}
			else if (Argument) return new TStringLiteral(Name, TExprType.etChar);
			var R = FIdentifier?.Invoke(Name, Params);
			return R ?? throw Error("Unknown identifier " + Name);
		}

		/// <summary>An argument: a bare name stands for itself (etChar); anything else is an expression.</summary>
		TExpression Argument_()
		{
			Blank();
			int e = P;
			while (e < S.Length && (char.IsLetterOrDigit(S[e]) || S[e] == '_' || S[e] == '.')) e++;
			int n = e;
			while (n < S.Length && char.IsWhiteSpace(S[n])) n++;
			if (e > P && (char.IsLetter(S[P]) || S[P] == '_') && n < S.Length && (S[n] == ',' || S[n] == ')')) return Atom(true);
			return Or();
		}
	}
}

namespace PsEval.Units
{
	public sealed class PsEval
	{
		/// <summary>Parses Expr, resolving its names through IdentifierFunction; raises EExpression on a wrong formula.</summary>
		public static TExpression CreateExpression(string Expr, TIdentifierFunction IdentifierFunction) => new TParser(Expr, IdentifierFunction).Parse();
	}
}
