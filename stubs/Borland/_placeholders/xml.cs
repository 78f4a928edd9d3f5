// placeholder, replaced at merge: the least of core's and classes' names that the xml stand-in needs.
using System;

namespace Borland.Delphi
{
  [AttributeUsage(AttributeTargets.All)] public sealed class TIdentifierAttribute : Attribute { public TIdentifierAttribute(string s) { } }
}

namespace Borland.Vcl
{
  /// <summary>placeholder (core): marks a parameter or result as an OleVariant.</summary>
  [AttributeUsage(AttributeTargets.All)] public sealed class OleVariantAttribute : Attribute { }
}
