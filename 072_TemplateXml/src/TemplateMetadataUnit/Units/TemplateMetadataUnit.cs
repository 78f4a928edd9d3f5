using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using TemplateManagementStrings.Units;

namespace TemplateMetadataUnit.Units {
/// <summary>
/// Holds no members in this file.
/// </summary>
public sealed class TemplateMetadataUnit
{
}

}
