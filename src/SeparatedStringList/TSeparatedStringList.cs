// SeparatedStringList (001, not in the first commit but its unit class): the lines of a delimited text file (CSV and the
// like) read through a string list; each line splits at Separator, a field in QuoteChar may hold the separator and a
// doubled QuoteChar. The CSV transfer and the text import read their files through it.
namespace SeparatedStringList
{
  using System.Collections.Generic;
  using System.Text;
  using Borland.Vcl;

  [Borland.Delphi.TUnitName("SeparatedStringList")]
  public class TSeparatedStringList
  {
    readonly TStringList FLines = new TStringList();
    public string Separator = ",";
    public char QuoteChar;

    public int Count => FLines.Count;
    /// <summary>The number of fields on line Index.</summary>
    public int this[int Index] => Fields(Index).Count;
    public string get_Lines(int Index) => FLines[Index];
    public void set_Lines(int Index, string Value) => FLines[Index] = Value;
    /// <summary>Field Field (0-based) of line Index; empty past the line's last field.</summary>
    public string this[int Index, int Field] => get_Strings(Index, Field);
    public string get_Strings(int Index, int Field)
    {
      var f = Fields(Index);
      return Field >= 0 && Field < f.Count ? f[Field] : "";
    }
    public void Delete(int Index) => FLines.Delete(Index);
    public void LoadFromFile(string FileName) => FLines.LoadFromFile(FileName);
    public void Free() => FLines.Free();

    List<string> Fields(int Index)
    {
      string s = FLines[Index] ?? "";
      var r = new List<string>();
      var f = new StringBuilder();
      bool quoted = false;
      for (int i = 0; i < s.Length; i++)
      {
        char c = s[i];
        if (QuoteChar != '\0' && c == QuoteChar)
        {
          if (quoted && i + 1 < s.Length && s[i + 1] == QuoteChar) { f.Append(c); i++; }
          else quoted = !quoted;
        }
        else if (!quoted && string.CompareOrdinal(s, i, Separator, 0, Separator.Length) == 0 && Separator.Length > 0)
        { r.Add(f.ToString()); f.Clear(); i += Separator.Length - 1; }
        else f.Append(c);
      }
      r.Add(f.ToString());
      return r;
    }
  }
}
