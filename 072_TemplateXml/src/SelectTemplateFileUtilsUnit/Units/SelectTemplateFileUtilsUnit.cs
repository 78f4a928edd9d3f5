/*
 * Declares an empty sealed class that imports the template manager, XML, metadata, string and
 * message namespaces without defining any members.
 */
using TemplateManagerUnit.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using TemplateMetadataUnit.Units;
using TemplateManagementStrings.Units;
using CyveviaSystemUtils.Units;
using CYVEVIAMessagesUnit.Units;
namespace SelectTemplateFileUtilsUnit.Units {
public sealed class SelectTemplateFileUtilsUnit
{
}

}
