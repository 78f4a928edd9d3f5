/*
 * Declares a byte-sized status enum with six members, numbered from 0 for fsNormal to 5 for
 * fsFieldNo in declaration order.
 */
namespace ForestRptUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using ForestPrnblUnit;
    using ReportTypesUnit;
    using AlreVia.Units;
    #region Types

    [TUnitName("ForestRptUnit")]
    public enum TForeStatus : byte
    {
        fsNormal,
        fsFieldType,
        fsPosition,
        fsAlign,
        fsPosAndAlign,
        fsFieldNo,
    }
    #endregion // Types
}
