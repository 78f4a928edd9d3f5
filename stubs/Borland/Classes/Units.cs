// Stand-in for VCL.NET's unit classes Classes, Contnrs, IniFiles, Registry and Clipbrd (Borland.Vcl.Units):
// the units' routines (class registration, component palette, Clipboard) and the types unit initialisers name.
using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
  public static class Classes
  {
    public const ushort fmCreate = 0xFFFF;
    /// <summary>Form text to resource: the resource keeps the text (TStream.ReadComponentRes reads it).</summary>
    public static void ObjectTextToResource(TStream Input, TStream Output) { var b = new byte[Input.Size - Input.Position]; Input.ReadBuffer(b, b.Length); Output.WriteBuffer(b, b.Length); }
    static readonly Dictionary<string, __na21253d601aa31a4612b438b> FClasses = new Dictionary<string, __na21253d601aa31a4612b438b>(StringComparer.OrdinalIgnoreCase);
    public static void __NamespaceInitializer__() { }
    public static void RegisterClass(__na21253d601aa31a4612b438b AClass) { lock (FClasses) FClasses[AClass.InstanceType.Name] = AClass; }
    public static void RegisterClasses(__na21253d601aa31a4612b438b[] AClasses) { foreach (var c in AClasses) RegisterClass(c); }
    public static void UnRegisterClass(__na21253d601aa31a4612b438b AClass) { lock (FClasses) FClasses.Remove(AClass.InstanceType.Name); }
    public static void UnRegisterClasses(__na21253d601aa31a4612b438b[] AClasses) { foreach (var c in AClasses) UnRegisterClass(c); }
    // Class arrays typed TClass (Delphi's array of TPersistentClass as some units compile it)
    public static void RegisterComponents(string Page, TClass[] ComponentClasses) => RegisterClasses(ComponentClasses);
    public static void RegisterClasses(TClass[] AClasses) { foreach (var c in AClasses) RegisterClass((__na21253d601aa31a4612b438b)c); }
    public static void UnRegisterClasses(TClass[] AClasses) { foreach (var c in AClasses) UnRegisterClass((__na21253d601aa31a4612b438b)c); }
    public static __na21253d601aa31a4612b438b GetClass(string AClassName) { lock (FClasses) return FClasses.TryGetValue(AClassName, out var c) ? c : null; }
    public static __na21253d601aa31a4612b438b FindClass(string ClassName) => GetClass(ClassName) ?? throw new EClassNotFound(string.Format("Class {0} not found", ClassName));
    /// <summary>Registers classes on the IDE's component palette: at run time they become streamable classes.</summary>
    public static void RegisterComponents(string Page, __na21253d601aa31a4612b438b[] ComponentClasses) => RegisterClasses(ComponentClasses);
    public static void RegisterComponents(string Page, Type[] ComponentClasses) { foreach (var t in ComponentClasses) RegisterClass(TObjectHelper.GetMeta(t)); }
    public static void RegisterComponents(string Page, object[] ComponentClasses) { foreach (var c in ComponentClasses) RegisterClass(c as __na21253d601aa31a4612b438b ?? TObjectHelper.GetMeta((Type)c)); }
  }
  public class EClassNotFound : Exception { public EClassNotFound(string Msg) : base(Msg) { } }
  public static class Contnrs { public static void __NamespaceInitializer__() { } }
  public static class IniFiles { public static void __NamespaceInitializer__() { } }
  public static class Registry { public static void __NamespaceInitializer__() { } }
  public static class Clipbrd
  {
    static readonly TClipboard FClipboard = new TClipboard();
    public static TClipboard Clipboard() => FClipboard;
  }
}
