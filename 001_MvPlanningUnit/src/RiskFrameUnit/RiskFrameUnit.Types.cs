/*
 * IFormRiskList fills a memo, rich edit or string list from a TBaseAppStorageUnit. TGotoAuditSteps
 * carries a post string, and TRiskFrameLocals holds one storage unit reference.
 */
using System;
using System.Runtime.InteropServices;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
namespace RiskFrameUnit
{
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("RiskFrameUnit")]
  [Guid("3895A6FF-5FA5-4B61-8A8F-40F849D4F0D0")]
  public partial interface IFormRiskList
  {
    void FillControl(
        TBaseAppStorageUnit AppStorageUnit,
        TMemo Memo,
        [DefaultParameterValue(true)] bool Clear);
    /// <summary>
    /// Unlike the memo overload, this overload and the string-list one give Clear no default value,
    /// so callers pass all five bool flags explicitly.
    /// </summary>
    void FillControl(
        TBaseAppStorageUnit AppStorageUnit,
        TRichEdit RichEdit,
        int FontSize,
        bool WriteSpecialRisk,
        bool WritePostConnections,
        bool Clear,
        bool OnlyCaptionAndText,
        bool WriteAccountClaim);
    void FillControl(
        TBaseAppStorageUnit AppStorageUnit,
        TStringList StringList,
        bool WriteSpecialRisk,
        bool WritePostConnections,
        bool Clear,
        bool OnlyCaptionAndText,
        bool WriteAccountClaim);
  }
  /// <summary>
  /// Methode
  /// </summary>
  [Borland.Delphi.TUnitName("RiskFrameUnit")]
  public delegate void TGotoAuditSteps(string Post);
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TRiskFrameLocals
  {
    internal TBaseAppStorageUnit AppStorageUnit;
  }
}
