/*
 * Empty sealed class importing XML, file base, metadata and system utility namespaces.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using TemplateFileBaseUnit.Units;
using TemplateMetadataUnit.Units;
using CyveviaSystemUtils.Units;
namespace TemplateGroupUnit.Units {
public sealed class TemplateGroupUnit
{
}
}
