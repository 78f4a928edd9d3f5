/*
 * Empty sealed class importing the template XML and zip file namespaces.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateXml.Units;
using CYVEVIAZipFileUnit.Units;
namespace TemplateGroupBuilderUnit.Units {
public sealed class TemplateGroupBuilderUnit
{
}

}
