/*
 * Declares a callback type that returns a bool and may replace the caller's accounts string.
 */
using AccountsFrameUnit;
using Borland.Delphi;
namespace AccountsFrameUnit
{
  #region Types
  [TUnitName("AccountsFrameUnit")]
  public delegate bool TUpdateAccounts(PelviZo.TMEPStorageUnit storageUnit, ref string AccountsList);
  #endregion
}
