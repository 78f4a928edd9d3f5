/*
 * Declares an internal struct carrying one untyped object reference, aInfo.
 */
using Borland.Delphi;
namespace PrivaRel
{
  #region Local declarations
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  internal struct ManagerInfo {
    public object aInfo;
  }
  #endregion
}
