// Stand-in for the PsEval expression evaluator unit (third-party Delphi expression parser, not in the repository):
// CreateExpression parses and evaluates Pascal-style expressions (literals 'text', numbers, True/False; + - * / div mod;
// = <> < > <= >=; and or not; parentheses) and asks the caller's identifier function for every identifier.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PsEval
{
  public enum TExprType { etObject, etString, etFloat, etInteger, etEnumerated, etBoolean, etFunction }
  public class EExpression : Exception { public EExpression(string Msg) : base(Msg) { } }
  public class TParameterList : List<TExpression> { }
  public delegate TExpression TIdentifierFunction(string Identifier, TParameterList ParameterList);

  public abstract class TExpression
  {
    public abstract TExprType ExprType { get; }
    public virtual string AsString() => ExprType == TExprType.etBoolean ? (AsBoolean() ? "True" : "False") : AsFloat().ToString(CultureInfo.CurrentCulture);
    public virtual double AsFloat() => throw new EExpression("Expression is not numeric");
    public virtual int AsInteger() => (int)Math.Round(AsFloat());
    public virtual bool AsBoolean() => throw new EExpression("Expression is not boolean");
  }
  public class TStringLiteral : TExpression
  {
    readonly string V; public TStringLiteral(string Value) { V = Value ?? ""; }
    public override TExprType ExprType => TExprType.etString;
    public override string AsString() => V;
  }
  public class TFloatLiteral : TExpression
  {
    readonly double V; public TFloatLiteral(double Value) { V = Value; }
    public override TExprType ExprType => TExprType.etFloat;
    public override double AsFloat() => V;
  }
  public class TIntegerLiteral : TExpression
  {
    readonly int V; public TIntegerLiteral(int Value) { V = Value; }
    public override TExprType ExprType => TExprType.etInteger;
    public override double AsFloat() => V;
    public override int AsInteger() => V;
  }
  public class TBooleanLiteral : TExpression
  {
    readonly bool V; public TBooleanLiteral(bool Value) { V = Value; }
    public override TExprType ExprType => TExprType.etBoolean;
    public override bool AsBoolean() => V;
  }

  /// <summary>Recursive-descent parser that evaluates while it parses.</summary>
  sealed class Parser
  {
    readonly string S; int P; readonly TIdentifierFunction Ident;
    public Parser(string s, TIdentifierFunction f) { S = s ?? ""; Ident = f; }
    void Ws() { while (P < S.Length && char.IsWhiteSpace(S[P])) P++; }
    bool Op(string o)
    {
      Ws();
      if (string.Compare(S, P, o, 0, o.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
      if (char.IsLetter(o[0]) && P + o.Length < S.Length && (char.IsLetterOrDigit(S[P + o.Length]) || S[P + o.Length] == '_')) return false;
      P += o.Length; return true;
    }
    public TExpression Parse() { var e = Or(); Ws(); if (P < S.Length) throw new EExpression("Unexpected '" + S.Substring(P) + "'"); return e; }
    TExpression Or()
    {
      var e = And();
      while (true)
        if (Op("or")) { var r = And(); e = e.ExprType == TExprType.etBoolean ? (TExpression)new TBooleanLiteral(e.AsBoolean() | r.AsBoolean()) : new TIntegerLiteral(e.AsInteger() | r.AsInteger()); }
        else return e;
    }
    TExpression And()
    {
      var e = Cmp();
      while (true)
        if (Op("and")) { var r = Cmp(); e = e.ExprType == TExprType.etBoolean ? (TExpression)new TBooleanLiteral(e.AsBoolean() & r.AsBoolean()) : new TIntegerLiteral(e.AsInteger() & r.AsInteger()); }
        else return e;
    }
    TExpression Cmp()
    {
      var e = Sum();
      foreach (var o in new[] { "<>", "<=", ">=", "=", "<", ">" })
        if (Op(o))
        {
          var r = Sum();
          int c = e.ExprType == TExprType.etString || r.ExprType == TExprType.etString ? string.Compare(e.AsString(), r.AsString(), StringComparison.CurrentCultureIgnoreCase)
            : e.ExprType == TExprType.etBoolean ? e.AsBoolean().CompareTo(r.AsBoolean()) : e.AsFloat().CompareTo(r.AsFloat());
          bool b = o == "=" ? c == 0 : o == "<>" ? c != 0 : o == "<" ? c < 0 : o == ">" ? c > 0 : o == "<=" ? c <= 0 : c >= 0;
          return new TBooleanLiteral(b);
        }
      return e;
    }
    static TExpression Num(TExpression a, TExpression b, double v) =>
      a.ExprType == TExprType.etInteger && b.ExprType == TExprType.etInteger && Math.Abs(v) < int.MaxValue ? (TExpression)new TIntegerLiteral((int)v) : new TFloatLiteral(v);
    TExpression Sum()
    {
      var e = Term();
      while (true)
        if (Op("+")) { var r = Term(); e = e.ExprType == TExprType.etString || r.ExprType == TExprType.etString ? new TStringLiteral(e.AsString() + r.AsString()) : Num(e, r, e.AsFloat() + r.AsFloat()); }
        else if (Op("-")) { var r = Term(); e = Num(e, r, e.AsFloat() - r.AsFloat()); }
        else return e;
    }
    TExpression Term()
    {
      var e = Unary();
      while (true)
        if (Op("*")) { var r = Unary(); e = Num(e, r, e.AsFloat() * r.AsFloat()); }
        else if (Op("/")) { var r = Unary(); e = new TFloatLiteral(e.AsFloat() / r.AsFloat()); }
        else if (Op("div")) { var r = Unary(); e = new TIntegerLiteral(e.AsInteger() / r.AsInteger()); }
        else if (Op("mod")) { var r = Unary(); e = new TIntegerLiteral(e.AsInteger() % r.AsInteger()); }
        else return e;
    }
    TExpression Unary()
    {
      if (Op("not")) { var e = Unary(); return new TBooleanLiteral(!e.AsBoolean()); }
      if (Op("-")) { var e = Unary(); return e.ExprType == TExprType.etInteger ? (TExpression)new TIntegerLiteral(-e.AsInteger()) : new TFloatLiteral(-e.AsFloat()); }
      if (Op("+")) return Unary();
      return Primary();
    }
    TExpression Primary()
    {
      Ws();
      if (P >= S.Length) throw new EExpression("Unexpected end of expression");
      char c = S[P];
      if (Op("(")) { var e = Or(); if (!Op(")")) throw new EExpression("')' expected"); return e; }
      if (c == '\'')
      {
        var sb = new System.Text.StringBuilder(); P++;
        while (true)
        {
          if (P >= S.Length) throw new EExpression("Unterminated string");
          if (S[P] == '\'') { if (P + 1 < S.Length && S[P + 1] == '\'') { sb.Append('\''); P += 2; continue; } P++; break; }
          sb.Append(S[P++]);
        }
        return new TStringLiteral(sb.ToString());
      }
      if (char.IsDigit(c) || c == '.')
      {
        int st = P; while (P < S.Length && (char.IsDigit(S[P]) || S[P] == '.' || ((S[P] == 'e' || S[P] == 'E') && P > st))) P++;
        string n = S.Substring(st, P - st);
        return int.TryParse(n, NumberStyles.None, CultureInfo.InvariantCulture, out int i) ? (TExpression)new TIntegerLiteral(i) : new TFloatLiteral(double.Parse(n, CultureInfo.InvariantCulture));
      }
      if (char.IsLetter(c) || c == '_')
      {
        int st = P; while (P < S.Length && (char.IsLetterOrDigit(S[P]) || S[P] == '_' || S[P] == '.')) P++;
        string id = S.Substring(st, P - st);
        if (id.Equals("true", StringComparison.OrdinalIgnoreCase)) return new TBooleanLiteral(true);
        if (id.Equals("false", StringComparison.OrdinalIgnoreCase)) return new TBooleanLiteral(false);
        var pl = new TParameterList();
        if (Op("(") && !Op(")")) { do pl.Add(Or()); while (Op(",")); if (!Op(")")) throw new EExpression("')' expected"); }
        var r = Ident?.Invoke(id, pl);
        if (r == null) throw new EExpression("Unknown identifier '" + id + "'");
        return r;
      }
      throw new EExpression("Unexpected '" + c + "'");
    }
  }
}

namespace PsEval.Units
{
  public sealed class PsEval
  {
    /// <summary>Parses Expression, asking IdentifierFunction for identifiers; gives the value as a literal expression.</summary>
    public static global::PsEval.TExpression CreateExpression(string Expression, global::PsEval.TIdentifierFunction IdentifierFunction) =>
      new global::PsEval.Parser(Expression, IdentifierFunction).Parse();
  }
}
