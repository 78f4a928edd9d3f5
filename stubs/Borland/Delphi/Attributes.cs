// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the attributes the Delphi compiler put on
// emitted code (unit names, method kinds, aliases, resource strings, set elements...). They carry data only.
using System;

namespace Borland.Delphi
{
  [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
  public class DelphiMarkAttribute : Attribute
  {
    public readonly object[] Values;
    public DelphiMarkAttribute(params object[] values) { Values = values; }
  }
  /// <summary>Names the Delphi unit that a class was declared in.</summary>
  public sealed class TUnitNameAttribute : DelphiMarkAttribute { public readonly string UnitName; public TUnitNameAttribute(string unitName) { UnitName = unitName; } }
  /// <summary>Kind of a method (class method, static...): callers pass numbers or any of the kind enums.</summary>
  /// <summary>Method kinds some units name in their TMethod marks (class methods are __fastcall, 4).</summary>
  public sealed class TMethodAttribute : DelphiMarkAttribute
  {
    public enum TStubType { Normal, Stub }
    public TMethodAttribute(object kind) : base(kind) { }
    public TMethodAttribute(object kind, object more) : base(kind, more) { }
  }
  public sealed class TAliasTypeAttribute : DelphiMarkAttribute { public TAliasTypeAttribute(Type type) : base(type) { } }
  public sealed class TResourceKeyStringAttribute : DelphiMarkAttribute { }
  public sealed class TSetElementTypeAttribute : DelphiMarkAttribute { public TSetElementTypeAttribute(Type type) : base(type) { } }
  public sealed class TInstanceComponentNameAttribute : DelphiMarkAttribute { }
  public sealed class TIdentifierAttribute : DelphiMarkAttribute { public TIdentifierAttribute(string name) : base(name) { } }
  public sealed class MessageMethodAttribute : DelphiMarkAttribute { public MessageMethodAttribute(object msg) : base(msg) { } public int ID => Convert.ToInt32(Values[0]); }
  public sealed class TDateAttribute : DelphiMarkAttribute { }
  public sealed class TTimeAttribute : DelphiMarkAttribute { }
  public sealed class ExtendedAttribute : DelphiMarkAttribute { }
  public sealed class IInterfaceAttribute : DelphiMarkAttribute { }
  public sealed class TUnsafeTypeAttribute : DelphiMarkAttribute { }
  public sealed class TUniqueTypeModifierAttribute : DelphiMarkAttribute { }
  /// <summary>Base of the marker classes of Delphi's distinct types (`type X = type Integer`), used as attributes.</summary>
  public class TUniqueTypeModifier : DelphiMarkAttribute { }
  public sealed class TAliasAttribute : DelphiMarkAttribute { public TAliasAttribute(Type type) : base(type) { } }
  public sealed class TStringAttribute : DelphiMarkAttribute { public TStringAttribute(int size, object more) : base(size, more) { } }
  public sealed class TParamTypeAttribute : DelphiMarkAttribute { public TParamTypeAttribute(ParamType kind) : base(kind) { } }
  /// <summary>Class association (implements ...).</summary>
  public sealed class TClassAttribute : DelphiMarkAttribute { public TClassAttribute(AssocFlags flags, params Type[] types) : base(flags, types) { } }

  public enum AssocFlags { Implements, Inherits, StaticMethod }
  public enum ParamType { ptValue, ptConst, ptConstRef, ptVar, ptOut }
  public enum TMethodSelfParamConv { pcNone, pcClass = 4 }
  public enum TMethodKind { mkProcedure, mkFunction, mkConstructor, mkDestructor, mkClassProcedure, mkClassFunction, mkStatic, Class, ClassFunction, Public, Static }
  public enum TMethodAttributes { maClassMethod = 1, msStatic = 2, msBase = 4 }
  /// <summary>Calling-convention marks of class methods (TMethod(CC.DEFAULT)).</summary>
  public static class CC { public const int DEFAULT = 0; }
  public enum MethodKind { mkProcedure, mkFunction, mkClassProcedure, mkClassFunction, Class, vtkStaticMethod }
  public enum EMethodKind { mkClassProcedure, mkClassFunction }
  public enum DelphiMethodKind { Procedure, Function }
  public enum MethodFlag { ccStatic, ccRegister }
  public enum TMethodImplementationFlags { InlineAsStatic = 1, SkipArgumentCopies = 2, __fastcall = 4 }
  public enum DelphiCallingConvention { Register }
  public enum TMethodOptions { IsPublic }
  public enum TIdentFunKind { ikProc }
  /// <summary>Names the event a handler method is wired to (001's frames).</summary>
  public sealed class TIdentFunAttribute : DelphiMarkAttribute { public TIdentFunAttribute(string name, TIdentFunKind kind) : base(name, kind) { } }
  public sealed class IdentifierAttribute : DelphiMarkAttribute { public IdentifierAttribute(string name) : base(name) { } }

}

namespace Borland.Vcl
{
  /// <summary>Marks a field or property as a component name (VCL.NET compiler attribute).</summary>
  public sealed class TComponentNameAttribute : Borland.Delphi.DelphiMarkAttribute { }
  /// <summary>Marks a string as a file name (the TFileName type).</summary>
  public sealed class TFileNameAttribute : Borland.Delphi.DelphiMarkAttribute { }
  /// <summary>Marks an IntPtr as a Win32 handle (Windows unit).</summary>
  public sealed class THandleAttribute : Borland.Delphi.DelphiMarkAttribute { }
  /// <summary>Marks an integer as an OLE enumeration value.</summary>
  public sealed class TOleEnumAttribute : Borland.Delphi.DelphiMarkAttribute { }
  /// <summary>Marks an integer result as an HRESULT (ActiveX unit).</summary>
  public sealed class HRESULTAttribute : Borland.Delphi.DelphiMarkAttribute { }
}

namespace Borland.Delphi
{
  /// <summary>Unit finalization callback (System unit: AddFinalization...).</summary>
  public delegate void _FinalizeHandler();
}
namespace Borland.Delphi
{
  /// <summary>Delphi's text file Output (console): Write/WriteLn as compiled code calls them.</summary>
  public class TextOutput
  {
    public static readonly TextOutput Output = new TextOutput();
    public TextOutput WriteWideString(string s, int Width) { global::System.Console.Write(Width > 0 ? s.PadLeft(Width) : s); return this; }
    public TextOutput WriteLn() { global::System.Console.WriteLine(); return this; }
  }
  /// <summary>Delphi class helpers: the helper class (static routines taking Self) and the class it helps.</summary>
  public class TClassHelperBase { public object FInstance; }
  [AttributeUsage(AttributeTargets.Class)] public sealed class TClassHelperAttribute : Attribute { public TClassHelperAttribute(Type Helped) { } }
}
namespace Borland.Delphi
{
  /// <summary>Method flags some units put in their TMethod marks (class methods).</summary>
  public enum TMethodFlags { mfClass = 4 }
}
namespace Borland.Delphi
{
  /// <summary>Compiler marks of Delphi subrange types (the range an enum-coded subrange may take).</summary>
  [AttributeUsage(AttributeTargets.All)] public sealed class TSubrangeAttribute : Attribute { }
  [AttributeUsage(AttributeTargets.All)] public sealed class TUInt32SubrangeAttribute : Attribute { public TUInt32SubrangeAttribute(uint Min, uint Max, Type Base) { } }
}
