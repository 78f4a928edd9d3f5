// 001: the number holder the APTA printout sets each figure through before printing it; declared nowhere.
namespace ZalteVan
{
  internal class TCyveviaCustomNumber
  {
    public double Value;
    /// <summary>Takes the figure (a number or its text) and returns it as the number printed.</summary>
    public double SetFromString(object S) => Value = S is string t ? Borland.Vcl.Units.SysUtils.StrToFloatDef(t, 0) : System.Convert.ToDouble(S);
  }
}
