/*
 * Declares an empty sealed class in its own namespace; it imports template XML, manager, metadata,
 * file utility, message and help namespaces but defines no members.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using TemplateManagementStrings.Units;
using TemplateManagerUnit.Units;
using SelectTemplateFileUtilsUnit.Units;
using TemplateMetadataUnit.Units;
using CyveviaSystemUtils.Units;
using CYVEVIAMessagesUnit.Units;
using HelpSystemUnit.Units;
namespace SelectTemplateFileNameUnit.Units {
public sealed class SelectTemplateFileNameUnit
{
}

}
