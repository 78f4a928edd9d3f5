// placeholder, replaced at merge: the least of core's and classes' names that the xml stand-in needs.
using System;

namespace Borland.Delphi
{
  /// <summary>placeholder (core): metaclass base.</summary>
  public class __na21253d601aa31a4612b438b
  {
    protected RuntimeTypeHandle FInstanceTypeHandle;
    protected __na21253d601aa31a4612b438b FClassParent;
  }
  [AttributeUsage(AttributeTargets.All)] public sealed class TIdentifierAttribute : Attribute { public TIdentifierAttribute(string s) { } }
}

namespace Borland.Vcl
{
  /// <summary>placeholder (core): marks a parameter or result as an OleVariant.</summary>
  [AttributeUsage(AttributeTargets.All)] public sealed class OleVariantAttribute : Attribute { }
  /// <summary>placeholder (classes): TStream.</summary>
  public abstract class TStream : System.IO.Stream { }
}
