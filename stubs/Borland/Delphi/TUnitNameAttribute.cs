// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the compiler's unit-name attribute.
using System;

namespace Borland.Delphi
{
  /// <summary>Names the Delphi unit that a class was declared in.</summary>
  [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
  public sealed class TUnitNameAttribute : Attribute
  {
    public readonly string UnitName;
    public TUnitNameAttribute(string unitName) { UnitName = unitName; }
  }
}
