/*
 * Pulls a leading number or a trailing piece of text out of a single string. _GetNumber reads a
 * leading numeric token, _GetText returns what follows the first run of digits, and _IsDigit is
 * the ASCII digit test that _GetText scans with. The static constructor forces the listed
 * framework and sibling units to initialize, in that order, and then calls the empty Initialize.
 */
namespace BasSniFormUnit.Units
{
  using System;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  public sealed class BasSniFormUnit
  {
    #region Static code
    static BasSniFormUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasSniFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LineInBusinessFileUtilsUnit.Units.LineInBusinessFileUtilsUnit).TypeHandle);
      Initialize();
    }
    #endregion

    #region Functions
    /// <summary>
    /// Returns the leading run of '+', '-', '.' and digit characters only when that run ends the
    /// string or is followed by a space or tab. Any other following character makes the result
    /// empty. Example: "12.5 kr" gives "12.5", but "12.5kr" gives "". The run is not checked as a
    /// number, so "1-2.3" comes back unchanged. Input of 256 or more characters after trimming
    /// returns "" because the loop never starts.
    /// </summary>
    internal static string _GetNumber(string S, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool ChangeDotToGlobalDecimal)
    {
      bool Finished;
      int Index;
      string _GetNumber;
      string res;
      string P;
      Finished = false;
      res = "";
      P = "";
      S = SysUtils.Trim(S);
      // Characters are taken one at a time from the front of S. The space and tab tests only
      // matter after the first character, because S was just trimmed.
      while (!Finished && !S.Equals("") && (S.Length < 256) && (S[0] != ' ') && (S[0] != '\t'))
      {
        switch (S[0])
        {
          case '+':
          case '-':
          case '.':
          case '0':
          case '1':
          case '2':
          case '3':
          case '4':
          case '5':
          case '6':
          case '7':
          case '8':
          case '9':
            P = P + S[0];
            Borland.Delphi.Units.System.Delete(ref S, 1, 1);
            break;
          default:
            Finished = true;
            break;
        }
      }

      // Finished is true only when a character outside the accepted set stopped the loop, and in
      // that case P is discarded.
      if (!Finished)
      {
        if (ChangeDotToGlobalDecimal)
        {
          // Pos, Delete and Insert are 1-based, and only the first dot is replaced. With a comma
          // DecimalSeparator, "1.5" becomes "1,5".
          if (Borland.Delphi.Units.System.Pos(".", P) > 0)
          {
            Index = Borland.Delphi.Units.System.Pos(".", P);
            Borland.Delphi.Units.System.Delete(ref P, Index, 1);
            Borland.Delphi.Units.System.Insert(SysUtils.DecimalSeparator, ref P, Index);
          }
        }

        res = P;
      }

      _GetNumber = res;
      return _GetNumber;
    }

    /// <summary>
    /// Accepts only ASCII '0' to '9'.
    /// </summary>
    internal static bool _IsDigit(char C)
    {
      bool _IsDigit;
      if ((C >= '0') && (C <= '9'))
      {
        _IsDigit = true;
      }
      else
      {
        _IsDigit = false;
      }

      return _IsDigit;
    }

    /// <summary>
    /// Returns the text after the first group of digits and the blanks that follow it, or "" if no
    /// digit or no remaining text is found. Index is 1-based, hence S[Index - 1]. Example: for "ABC
    /// 123 Foo", the first scan stops at Index 5 on '1' and the second at Index 9 on 'F'. The
    /// result is Substring(8, 3) = "Foo".
    /// </summary>
    internal static string _GetText(string S)
    {
      int Index;
      string _GetText;
      string res;
      res = "";
      S = SysUtils.Trim(S);
      Index = 1;
      // Neither scan looks at the final character, because both stop when Index reaches S.Length.
      // Text is therefore returned only if it starts before the last position, so "123 A" gives
      // "".
      while ((Index < S.Length) && !_IsDigit(S[Index - 1]))
      {
        Index++;
      }

      if (Index < S.Length)
      {
        // Steps past the digit just found, which the first scan already confirmed is a digit.
        Index++;
        while ((_IsDigit(S[Index - 1]) || (S[Index - 1] == '\t') || (S[Index - 1] == ' ')) && (Index < S.Length))
        {
          Index++;
        }

        if (Index < S.Length)
        {
          res = S.Substring(Index - 1, S.Length - Index + 1);
        }
      }

      _GetText = res;
      return _GetText;
    }
    #endregion

    #region Methods
    public static void Initialize()
    {
    }
    #endregion

    #region Classes
    private class TypeReferences
    {
      private TBasSniForm TBasSniForm;
    }
    #endregion
  }
}
