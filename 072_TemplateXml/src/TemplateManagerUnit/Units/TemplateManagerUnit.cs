/*
 * Supplies a comparison routine that orders template metadata objects by their description text.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using TemplateManagementStrings.Units;
using TemplateMetadataUnit.Units;
using CYVEVIAZipFileUnit.Units;
using CyveviaSystemUtils.Units;
using TemplateFileBaseUnit.Units;
using TemplateFileUnit.Units;
using TemplateGroupUnit.Units;
namespace TemplateManagerUnit.Units {
public sealed class TemplateManagerUnit
{
  /// <summary>
  /// Returns negative, zero or positive from AnsiCompareText, which ignores case, so "alpha" sorts
  /// before "Beta". Both items must be template metadata objects, because any other type makes the
  /// as cast yield null and the Description read fail.
  /// </summary>
  internal static int TemplateMetadataCompare(object Item1, object Item2)
  {
    return SysUtils.AnsiCompareText(
      (Item1 as TemplateMetadataUnit.TTemplateMetadata).Description,
      (Item2 as TemplateMetadataUnit.TTemplateMetadata).Description);
  }
}

}
