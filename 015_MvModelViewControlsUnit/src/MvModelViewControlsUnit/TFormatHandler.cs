/*
 * Forwards number-formatting calls unchanged to TCyveviaFormatting, so the edit controls in this
 * unit format through one static class. FormatNumber and GetDoubleAsString pass every argument
 * through, and their trailing flag is optional with a default of false. GetThousandSeparatedNumber
 * supplies a fixed second argument. No state is held, so the calls can be made in any order.
 */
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
            return TCyveviaFormatting.FormatNumber(Value, ShowZero, MinDec, MaxDec, ThousandSep, ShowMaxDecIfAnyDecimals);
        }
        public static string GetDoubleAsString(double Value, int MinDec, int MaxDec,
            [Optional] [DefaultParameterValue(false)] bool ShowMaxDecIfAnyDecimals)
        {
            return TCyveviaFormatting.GetDoubleAsString(Value, MinDec, MaxDec, ShowMaxDecIfAnyDecimals);
        }
        public static string GetThousandSeparatedNumber(string S)
        {
            return TCyveviaFormatting.GetThousandSeparatedNumber(S, "");
        }
    }
}
