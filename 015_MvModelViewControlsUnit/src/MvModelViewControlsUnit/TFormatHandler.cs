using Borland.Delphi;
using System.Runtime.InteropServices;
using CyveviaFormattingUnit;


namespace MvModelViewControlsUnit
{
    /// <summary>
    /// Thin static wrapper over TCyveviaFormatting so controls call one formatting entry point.
    /// </summary>
    [TUnitName("MvModelViewControlsUnit")]
    public class TFormatHandler
    {
        public static string FormatNumber(double Value, bool ShowZero, int MinDec, int MaxDec, bool ThousandSep, 
            [Optional] [DefaultParameterValue(false)] bool ShowMaxDecIfAnyDecimals)
        {
            string Result = TCyveviaFormatting.FormatNumber(Value, ShowZero, MinDec, MaxDec, ThousandSep, ShowMaxDecIfAnyDecimals);
            return Result;
        }
        public static string GetDoubleAsString(double Value, int MinDec, int MaxDec,
            [Optional] [DefaultParameterValue(false)] bool ShowMaxDecIfAnyDecimals)
        {
            string Result = TCyveviaFormatting.GetDoubleAsString(Value, MinDec, MaxDec, ShowMaxDecIfAnyDecimals);
            return Result;
        }
        public static string GetThousandSeparatedNumber(string S)
        {
            // Passes an empty second argument.
            string Result = TCyveviaFormatting.GetThousandSeparatedNumber(S, "");
            return Result;
        }
    }
}
