/*
 * Splits bracketed, comma-separated text into string lists, and converts between enclosure number
 * strings such as "2-4,7" and lists of instance numbers. ParseEncoded does the splitting for both
 * list ("[a,b]") and tuple ("(a,b)") forms. The public ParseAs methods only choose which bracket
 * pair is the outer one and which is nested. MakeEnclosureList expands a range string into numbers
 * and MakeListEnclosureStr folds numbers back into runs, so FormatEnclConnection chains the two to
 * rewrite an enclosure string. The remaining helpers strip one wrapping syntax from a string.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;

using DSharp = Borland.Delphi.Units.System;
using VSysUtils = Borland.Vcl.Units.SysUtils;
using Units = DelfEncodedUnit.Units.DelfEncodedUnit;

namespace DelfEncodedUnit
{
[TUnitName("DelfEncodedUnit")]
public class TEncodedParser
{
  /// <summary>
  /// Scans Encoded and removes each item from the front of the string once it is emitted, then
  /// restarts the scan at index 0. A backslash skips the next character, and commas are ignored
  /// inside double quotes and inside SecondaryStart/SecondaryStop pairs. A nested PrimaryStart
  /// group is taken up to its matching stop. Example: "[a, (b,c), \"x,y\"]" as a list yields a,
  /// (b,c) and "x,y", or x,y with SkipQuotas. Null or empty input adds nothing, and an empty item
  /// between two commas is added as an empty string.
  /// </summary>
  internal static void ParseEncoded(TStringList StrList, String Encoded, Char PrimaryStart,
    Char PrimaryStop, Char SecondaryStart, Char SecondaryStop, bool SkipQuotas, bool RemoveNothing)
  {
    #region     void AddString()
    // Trims trailing spaces, since the scanner already deleted leading ones. With RemoveNothing it
    // turns the nothing marker, bare or in quotes, into an empty string. With SkipQuotas it drops
    // one pair of surrounding quotes, so a bare "" becomes empty.
    void AddString(String s)
    {
      int j;
      j = (s ?? "").Length;
      while (j > 0)
      {
        if (s[j - 1] == ' ')
          j--;
        else
          break;
      }
      s = DSharp.Copy(s, 1, j);
      if (RemoveNothing)
      {
        if (s == DelfFormattingUnit.TDelfFormatting.NothingString())
          s = "";
        else if (s == '"' + DelfFormattingUnit.TDelfFormatting.NothingString() + '"')
          s = "";
      }
      if (SkipQuotas)
        if ((s ?? "").Length > 1)
          if (s[0] == '"')
            if (s[s.Length - 1] == '"')
            {
              s = DSharp.Copy(s, 1 + 1, s.Length - 2);
            }
      StrList.Add(s);
    }
    #endregion   void AddString()
    int i, Startpos;
    int NofOut;
    char c;
    bool InString;
    bool FirstLoop;
    // The outer brackets are stripped only when both ends match, so "[a,b" keeps its "[" in the
    // first item, "[a".
    if ((Encoded ?? "").Length >= 2)
      if (Encoded[0] == PrimaryStart)
        if (Encoded[(Encoded).Length - 1] == PrimaryStop)
          Encoded = DSharp.Copy(Encoded, 1 + 1, (Encoded).Length - 2);
    // NofOut counts open secondary brackets. FirstLoop is true while the scanner sits at the start
    // of an item, where spaces are deleted instead of stepped over.
    i = 0; NofOut = 0; InString = false; FirstLoop = true;
    while (i <= (Encoded ?? "").Length - 1)
    {
      c = Encoded[i];
      if (FirstLoop && c == ' ')
      {
        // Deleting shifts the next character into position i, which is why i is not incremented on
        // this path.
        DSharp.Delete(ref Encoded, i + 1, 1);
      }
      else
      {
        FirstLoop = false;
        if (c == '\\')
          i++;
        else if (InString)
        {
          if (c == '"')
          { InString = false; FirstLoop = true; }
        }
        else if (c == '"')
          InString = true;
        else if (c == SecondaryStart)
          NofOut++;
        else if (NofOut > 0)
        {
          if (c == SecondaryStop)
          {
            NofOut--;
            if (NofOut == 0)
              FirstLoop = true;
          }
        }
        else if (c == ',')
        {
          // Copy takes the i characters before the comma, and Delete removes those plus the comma.
          // i = -1 becomes 0 after the increment below.
          AddString(DSharp.Copy(Encoded, 0 + 1, i));
          DSharp.Delete(ref Encoded, 0 + 1, i + 1);
          i = -1; FirstLoop = true;
        }
        else if (c == PrimaryStart)
        {
          // Scans 1-based from the character after the opening bracket and counts nested primary
          // brackets, handling escapes, quotes and secondary brackets the same way as the outer
          // loop.
          int j = 1, NofPrim;
          NofPrim = 1;
          Startpos = i + 2;
          while (NofPrim > 0 && Startpos <= ((Encoded).Length))
          {
            c = Encoded[Startpos - 1];
            if (c == '\\')
              Startpos++;
            else if (InString)
            {
              if (c == '"')
                InString = false;
            }
            else if (c == '"')
              InString = true;
            else if (c == SecondaryStart)
              NofOut++;
            else if (NofOut > 0)
            {
              if (c == SecondaryStop)
                NofOut--;
            }
            else if (Encoded[Startpos - 1] == PrimaryStart)
            {
              NofPrim++;
            }
            else if (Encoded[Startpos - 1] == PrimaryStop)
            {
              NofPrim--;
            }
            Startpos++;
          }
          // On a match, Startpos is one past the closing bracket, so the first Startpos - 1
          // characters form the item, including anything before the bracket. Text after the
          // bracket up to the next comma is discarded along with the comma. Without a match, the
          // scan just moves on past the bracket.
          if (NofPrim == 0)
          {
            AddString(DSharp.Copy(Encoded, j, Startpos - 1));
            while ((Startpos <= (Encoded).Length) && Encoded[Startpos - 1] != ',')
              Startpos++;
            DSharp.Delete(ref Encoded, 1, Startpos);
            i = -1; FirstLoop = true;
          }
        }
        i++;
      }
    }
    // Whatever is left after the last comma is the final item.
    if ((Encoded ?? "").Length > 0)
      AddString(Encoded);
  }

  /// <summary>
  /// Applies the same rule as ParseEncoded's outer stripping, for "[" and "]" only.
  /// </summary>
  public static String RemoveListSyntax(String Str)
  {
    String Result;
    Result = Str;
    if ((Result ?? "").Length >= 2)
      if (Result[0] == '[')
        if (Result[(Result).Length - 1] == ']')
          Result = DSharp.Copy(Result, 1 + 1, (Result).Length - 2);
    return Result;
  }

  public static TStringList ParseAsStringList(String Encoded,
    bool SkipQuotas = false, bool RemoveNothing = false)
  {
    TStringList Result = new TStringList();
    ParseAsStringList(Result, Encoded, SkipQuotas, RemoveNothing);
    return Result;
  }

  /// <summary>
  /// Lists use square brackets outside and parentheses for nested content; the tuple form swaps
  /// them.
  /// </summary>
  public static void ParseAsStringList(TStringList StrList, String Encoded,
    bool SkipQuotas = false, bool RemoveNothing = false)
  {
    ParseEncoded(StrList, Encoded, '[', ']', '(', ')', SkipQuotas, RemoveNothing);
  }

  public static TStringList ParseTupleAsStringList(String Encoded,
    bool SkipQuotas = false, bool RemoveNothing = false)
  {
    TStringList Result = new TStringList();
    ParseTupleAsStringList(Result, Encoded, SkipQuotas, RemoveNothing);
    return Result;
  }

  public static void ParseTupleAsStringList(TStringList StrList, String Encoded,
    bool SkipQuotas = false, bool RemoveNothing = false)
  {
    ParseEncoded(StrList, Encoded, '(', ')', '[', ']', SkipQuotas, RemoveNothing);
  }

  /// <summary>
  /// Rewrites an enclosure string in run form: "1,2,3,5" becomes "1-3,5". The temporary list is
  /// freed even if parsing throws.
  /// </summary>
  public static String FormatEnclConnection(String Encoded)
  {
    String Result = "";
    DelfTypesUnit.TDelfInstanceList EnclSl = new DelfTypesUnit.TDelfInstanceList();
    try
    {
      MakeEnclosureList(Encoded, EnclSl);
      Result = MakeListEnclosureStr(EnclSl);
    }
    finally
    {
      EnclSl.Free();
    }
    return Result;
  }


  /// <summary>
  /// Reads numbers separated by ',', with "a-b" for inclusive ranges, and adds each number to
  /// InstanceList in the order given: "2-4,7" adds 2, 3, 4 and 7. Items that read as 0, including
  /// text that is not an integer, are skipped. A range whose end is below its start adds nothing.
  /// </summary>
  public static void MakeEnclosureList(String EnclosureStr, DelfTypesUnit.TDelfInstanceList InstanceList)
  {
    #region    ushort GetEncl()
    // Consumes characters up to, but not including, the next ',' or '-' and converts them, giving
    // 0 when they are empty or not an integer.
    ushort GetEncl(ref String Str)
    {
      ushort Result;
      String s;
      s = "";
      while (!String.IsNullOrEmpty(Str))
      {
        if (Str[0] == ',')
          break;
        if (Str[0] == '-')
          break;
        s = s + DSharp.Chr(Str[0]);
        DSharp.Delete(ref Str, 0 + 1, 1);
      }
      Result = (ushort)VSysUtils.StrToIntDef(s, 0);
      return Result;
    }
    #endregion   ushort GetEncl()
    #region    void AddRange()
    void AddRange(int Min, int Max)
    {
      if (Min <= Max)
      {
        int J;
        J = Max + 1;
        do
        {
          InstanceList.Add(Min);
          Min++;
        }
        while (Min != J);
      }
    }
    #endregion   void AddRange()
    String EnclStr;
    ushort Lng, Shrt;
    EnclStr = EnclosureStr;
    while (!String.IsNullOrEmpty(EnclStr))
    {
      // After a range the trailing comma is still in EnclStr. The next pass reads an empty number
      // there, which gives 0, then removes the comma and adds nothing.
      Lng = Shrt = GetEncl(ref EnclStr);
      if (!String.IsNullOrEmpty(EnclStr))
      {
        if (EnclStr[0] == ',')
          DSharp.Delete(ref EnclStr, 0 + 1, 1);
        else if (EnclStr[0] == '-')
        {
          DSharp.Delete(ref EnclStr, 0 + 1, 1);
          Lng = GetEncl(ref EnclStr);
        }
      }
      if (Shrt > 0)
        AddRange(Shrt, Lng);
    }
  }


  /// <summary>
  /// Folds runs of numbers that each exceed the previous one by exactly one into "first-last" and
  /// joins items with commas: 2,3,4,7 gives "2-4,7". The list is not sorted first, so 4,3 gives
  /// "4,3". An empty list gives an empty string.
  /// </summary>
  public static String MakeListEnclosureStr(DelfTypesUnit.TDelfInstanceList InstanceList)
  {
    String EnclStr;
    int I;
    int j;
    bool MoreToDo;
    EnclStr = "";
    if (InstanceList.Count > 1)
    {
      for (I = 0; I < InstanceList.Count; I++)
      {
        MoreToDo = false;
        j = InstanceList[I];
        EnclStr = EnclStr + VSysUtils.IntToStr(j);
        while (I < InstanceList.Count - 1)
          if ((j + 1) == InstanceList[I + 1])
          {
            j = InstanceList[I + 1];
            MoreToDo = true;
            I++;
          }
          else
            break;
        if (MoreToDo)
          EnclStr = EnclStr + '-' + VSysUtils.IntToStr(j);
        if (I < InstanceList.Count - 1)
          EnclStr = EnclStr + ',';
      }
    }
    else if (InstanceList.Count == 1)
      EnclStr = VSysUtils.IntToStr(InstanceList[0]);
    return EnclStr;
  }


  /// <summary>
  /// A string starting with "&lt;&lt;" and longer than four characters loses its first two and last
  /// two characters, whatever they are. "&lt;&lt;&gt;&gt;" becomes empty, and any other string is
  /// returned unchanged.
  /// </summary>
  public static String RemoveDateAndSsnSyntax(String aStr)
  {
    String Result;
    Result = aStr;
    if (DSharp.Pos("<<", Result) == 1)
      if ((Result ?? "").Length > 4)
        Result = DSharp.Copy(Result, 2 + 1, (Result).Length - 4);
      else if (Result == "<<>>")
        Result = VSysUtils.EmptyStr;
    return Result;
  }
}
}
