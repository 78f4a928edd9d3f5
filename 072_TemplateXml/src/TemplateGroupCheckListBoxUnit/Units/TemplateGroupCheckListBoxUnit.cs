/*
 * Empty sealed class importing only the template group namespace.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateGroupUnit.Units;
namespace TemplateGroupCheckListBoxUnit.Units {
public sealed class TemplateGroupCheckListBoxUnit
{
}

}
