/*
 * Declares an empty sealed class that imports metadata, XML, file base and string namespaces.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateMetadataUnit.Units;
using TemplateXml.Units;
using TemplateFileBaseUnit.Units;
using TemplateManagementStrings.Units;
namespace TemplateFileUnit.Units {
public sealed class TemplateFileUnit
{
}

}
