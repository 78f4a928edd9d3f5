using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Windows.Forms;
using SimpleObjects;
using SortedObjectListUnit;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

/// <summary>
/// DotNet wrap units for Delf units
/// </summary>
namespace DelfFormattingUnit
{
  [TUnitName("DelfFormattingUnit")]
  public class TDelfFormatting
  {
    /// <summary>
    /// Converts boolean to Delf boolean format (True or False string)
    /// </summary>
    /// <param name="Value">Boolean value</param>
    /// <returns>Delf boolean string</returns>
    public static string BooleanToBooleanString(bool Value)
    {
        return StrUtils.IfThen(Value, "True", "False");
    }

    /// <summary>
    /// Convert Delf boolean string to .NET boolean
    /// </summary>
    /// <param name="Value"></param>
    /// <returns></returns>
    public static bool BooleanStringToBoolean(string Value)
    {
      // The comparison is ordinal and case-sensitive: only "True" and "False" are accepted, and
      // anything else, including null, throws.
      if (string.CompareOrdinal(Value, "True") == 0)
      {
        return true;
      }
      else if (string.CompareOrdinal(Value, "False") == 0)
      {
        return false;
      }
      else
      {
        throw new Exception(SysUtils.Format("TDelfFormatting.BooleanStringToBoolean: Invalid parameter %s", new object[] { Value }));
      }
    }

    /// <summary>
    /// Convert double to Delf double string representation
    /// </summary>
    /// <param name="Value"></param>
    /// <returns></returns>
    public static string DoubleToDoubleString(double Value)
    {
      // Both directions use the shared engine format settings, so the decimal separator matches
      // what DoubleStringToDouble expects.
      return SysUtils.FloatToStr(Value, TDelfFormatSettings
        .GetInstance().FormatSettingsRecord);
    }

    /// <summary>
    /// Convert double to string with controlled precision and digits
    /// </summary>
    /// <param name="Value"></param>
    /// <param name="Precision"></param>
    /// <param name="Digits"></param>
    /// <returns></returns>
    public static string DoubleToDoubleString(double Value, int Precision, int Digits)
    {
      return SysUtils.FloatToStrF(Value, TFloatFormat.ffGeneral, Precision, Digits, 
        TDelfFormatSettings.GetInstance().FormatSettingsRecord);
    }

    /// <summary>
    /// Convert Delf double string to .NET double
    /// </summary>
    /// <param name="Value"></param>
    /// <param name="Default"></param>
    /// <param name="RaiseException"></param>
    /// <returns></returns>
    public static double DoubleStringToDouble(string Value, double Default = 0, bool RaiseException = false)
    {
      // With RaiseException false, unparsable text returns Default instead of throwing.
      if (RaiseException)
      {
        return SysUtils.StrToFloat(Value, TDelfFormatSettings.GetInstance().FormatSettingsRecord);
      }
      else
      {
        return SysUtils.StrToFloatDef(Value, Default, TDelfFormatSettings.GetInstance().FormatSettingsRecord);
      }
    }

    public static string NothingString()
    {
      return "Nothing";
    }

    public static string UndefinedString()
    {
      return "Undefined";
    }

    public static string FormatTextCStyle(string s)
    {
      char ch;
      string Result = SysUtils.EmptyStr;
      // A null input is treated as empty and yields an empty result.
      foreach (var currentCh in s ?? string.Empty)
      {
        ch = currentCh;
        // Only double quote and backslash get a backslash prefix, so a"b becomes a\"b; other
        // characters, control ones included, pass unchanged.
        switch (ch)
        {
          case '"':
            {
              Result += "\\";
              break;
            }
          case '\\':
            {
              Result += "\\";
              break;
            }
          default:
            break;
        }
        Result += ch;
      }
      return Result;
    }

    // Format: (YY-MM-DD)
    /// <summary>
    /// Converts DC (Documental Control date string to TDateTime)
    /// </summary>
    /// <param name="DelfDate"></param>
    /// <param name="DateTime"></param>
    /// <returns></returns>
    public static bool DcDateStrFormatToDate(string DelfDate, out TDateTime DateTime)
    {
      System.UInt16 idx;
      bool Result = false;
      DateTime = default(TDateTime);
      // Pos is 1-based and returns 0 when there is no hyphen, so a string without one is rejected
      // with DateTime left at its default.
      idx = (System.UInt16) Borland.Delphi.Units.System.Pos("-", DelfDate);
      if (idx > 0)
      {
        System.UInt16 YY, MM, DD;
        // Substring(0, idx - 1) takes the text before the hyphen; Substring(idx) drops the hyphen
        // itself. For "2024-3-7" the year is 2024 and "3-7" remains.
        YY = (System.UInt16) SysUtils.StrToIntDef(DelfDate.Substring(0, idx - 1), 0);
        DelfDate = DelfDate.Substring(idx);
        MM = 0;
        DD = 0;
        idx = (System.UInt16) Borland.Delphi.Units.System.Pos("-", DelfDate);
        // With only one hyphen, month and day stay 0 and EncodeDate rejects them, so the result is
        // false.
        if (idx > 0)
        {
          MM = (System.UInt16) SysUtils.StrToIntDef(DelfDate.Substring(0, idx - 1), 0);
          DelfDate = DelfDate.Substring(idx);
          DD = (System.UInt16) SysUtils.StrToIntDef(DelfDate, 0);
        }
        // Any out-of-range part makes EncodeDate throw; the exception is swallowed and the method
        // reports false instead.
        try
          {
            DateTime = SysUtils.EncodeDate(YY, MM, DD);
            Result = true;
          }
        catch (Exception)
          {
        }
      }
      return Result;
    }

    /// <summary>
    /// Format integer to YY-MM-DD format.
    /// </summary>
    /// <param name="YY"></param>
    /// <param name="MM"></param>
    /// <param name="DD"></param>
    /// <returns></returns>
    public static string FormatDateToDc(System.UInt32 YY, System.UInt32 MM, System.UInt32 DD)
    {
      // Parts are not zero-padded, so 2024, 3, 7 gives "2024-3-7"; DcDateStrFormatToDate accepts
      // this form.
      return SysUtils.IntToStr(YY) + "-" + SysUtils.IntToStr(MM) + "-" + 
        SysUtils.IntToStr(DD);
      //NOTE: SysUtils.IntToStrZeroPad is not working properly always because System.UInt32 parameter, that is converting to "long" if using dynamic libraries because of type compilation method.
    }
  }
}
