/*
 * Declares delegates that build a title from a form id, an instance and a page index, and that set
 * a file-validation flag by ref for a storage unit.
 */
using Borland.Delphi;
using PelviZo;

namespace QuaroDor
{
  [TUnitName("QuaroDor")]
  public delegate string TGetFieldNoteGeographicTitle(string aFormId, int aInstance, int aPageIndex);

  [TUnitName("QuaroDor")]
  public delegate void TGetUseFileValidation(TMEPStorageUnit aStorageUnit, ref bool aUseFileValidation);
}
