/*
 * Declares an empty sealed class; it imports zip file, metadata and template string namespaces
 * only.
 */
using CYVEVIAZipFileUnit.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateMetadataUnit.Units;
using TemplateManagementStrings.Units;
using CyveviaSystemUtils.Units;
namespace TemplateFileBaseUnit.Units {
public sealed class TemplateFileBaseUnit
{
}
}
