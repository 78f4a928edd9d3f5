// Stand-in for the Delphi for .NET runtime (Borland.Delphi): TObject, the metaclass (class reference) base
// and TObjectHelper, the class helper that gives every .NET object Delphi's TObject methods.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
  /// <summary>Delphi class reference (class of TObject): stands for one .NET class.</summary>
  public class TClass
  {
    public RuntimeTypeHandle FInstanceTypeHandle;
    public TClass FClassParent;
    /// <summary>The metaclass singleton that each metaclass' static constructor sets.</summary>
    public static __na21253d601aa31a4612b438b Instance;
    public static __na21253d601aa31a4612b438b MetaClassInstance;
    /// <summary>The class reference singleton in the form some units name (__ClassType.__Instance).</summary>
    public static TClass __Instance;
    /// <summary>The metaclass singleton as compiled code reads it through a metaclass type. A static member
    /// cannot tell which metaclass type was named, so it gives nil; ClassParent then falls back on the .NET base type.</summary>
    public static __na21253d601aa31a4612b438b __nb235c1e93c71e7796b98d39c => null;
    public TClass() { }
    public TClass(Type t) { FInstanceTypeHandle = t.TypeHandle; }
    public Type InstanceType => Type.GetTypeFromHandle(FInstanceTypeHandle);
    /// <summary>Virtual constructor: creates an instance of the class with its parameterless constructor.</summary>
    public virtual object __n44d8890f883820620ec58307() => Activator.CreateInstance(InstanceType, true);
    public object Create() => __n44d8890f883820620ec58307();
    public string ClassName() => TObjectHelper.ClassName(this);
    public bool InheritsFrom(TClass AClass) => TObjectHelper.InheritsFrom(this, AClass);
    public override bool Equals(object obj) => obj is TClass c && c.FInstanceTypeHandle.Equals(FInstanceTypeHandle);
    public override int GetHashCode() => FInstanceTypeHandle.GetHashCode();
    public static bool operator ==(TClass a, TClass b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
    public static bool operator !=(TClass a, TClass b) => !(a == b);
    // Class references and System.Type stand for each other (callers pass one where the other is declared)
    public static implicit operator Type(TClass c) => c?.InstanceType;
    public static implicit operator TClass(RuntimeTypeHandle h) => TObjectHelper.GetMeta(Type.GetTypeFromHandle(h));
    public static bool operator ==(TClass a, RuntimeTypeHandle h) => !ReferenceEquals(a, null) && a.FInstanceTypeHandle.Equals(h);
    public static bool operator !=(TClass a, RuntimeTypeHandle h) => !(a == h);
    public override string ToString() => ClassName();
  }

  /// <summary>The metaclass base that each class' nested MetaClass derives from (TClass in Delphi).</summary>
  /// <summary>Class-reference type some units name (TClassType), with its method-kind marks.</summary>
  /// <summary>The class-reference base under the name some units give it (ComponentDescriptor): every metaclass is one.</summary>
  public class ComponentDescriptor : TClass { public ComponentDescriptor() { } public ComponentDescriptor(Type t) : base(t) { } public static ComponentDescriptor ClassObject; }
  public class TClassType : ComponentDescriptor
  {
    public const int clsStatic = 4;
    public TClassType() { }
    public TClassType(Type t) : base(t) { }
  }

  /// <summary>Class reference as some units name it (ClassReference): the base of every metaclass.</summary>
  public class ClassReference : TClassType { public ClassReference() { } public ClassReference(Type t) : base(t) { } }
  public partial class __na21253d601aa31a4612b438b : ClassReference
  {
    public __na21253d601aa31a4612b438b() { }
    public __na21253d601aa31a4612b438b(Type t) : base(t) { }
  }
  /// <summary>Metaclass of classes that name no metaclass of their own.</summary>
  public class MetaClass : __na21253d601aa31a4612b438b { }
  public class TMetaClass : __na21253d601aa31a4612b438b { }
  // the VMT static block that a unit's class reference is kept in (metaclasses assign it in their class constructor)
  public partial class __na21253d601aa31a4612b438b { protected static __na21253d601aa31a4612b438b __VmtStaticBlock; }
  public class ___Root : __na21253d601aa31a4612b438b { }
  public class Meta : __na21253d601aa31a4612b438b { }
  public class _TClass : __na21253d601aa31a4612b438b { public _TClass() { } public _TClass(Type t) : base(t) { } }
  /// <summary>The metaclass base as some decompiled units name it (TAliasType, TObjectClass).</summary>
  public class TAliasType : __na21253d601aa31a4612b438b { }
  public class TObjectClass : __na21253d601aa31a4612b438b { }

  /// <summary>TObject is System.Object in Delphi for .NET; this class holds its metaclass.</summary>
  public class TObject
  {
    public class _Class : __na21253d601aa31a4612b438b { public _Class() { FInstanceTypeHandle = typeof(object).TypeHandle; } }
    public class TClass : _Class { }
  }

  /// <summary>TObject's methods for every .NET object.</summary>
  public static class TObjectHelper
  {
    static readonly Dictionary<Type, __na21253d601aa31a4612b438b> metas = new Dictionary<Type, __na21253d601aa31a4612b438b>();

    /// <summary>The class reference of a .NET type: the class' own nested metaclass when it declares one.</summary>
    public static __na21253d601aa31a4612b438b GetMeta(Type t)
    {
      if (t == null) return null;
      lock (metas)
      {
        if (metas.TryGetValue(t, out var m)) return m;
        foreach (var n in t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
          if (n.DeclaringType == t && typeof(__na21253d601aa31a4612b438b).IsAssignableFrom(n) && !n.IsAbstract && !n.ContainsGenericParameters)
          {
            try
            {
              RuntimeHelpers.RunClassConstructor(n.TypeHandle);
              var c = n.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
              if (c == null) continue;
              var cand = (__na21253d601aa31a4612b438b)c.Invoke(null);
              if (cand.InstanceType == t) { m = cand; break; }
            }
            catch (Exception) { }
          }
        // a class that declares no metaclass has its parent's kind of metaclass (its class methods), for itself
        var pm = m == null && t.BaseType != null ? GetMeta(t.BaseType) : null;
        if (pm != null && pm.GetType() != typeof(__na21253d601aa31a4612b438b) && pm.GetType().GetConstructor(Type.EmptyTypes) is ConstructorInfo pc)
          try { m = (__na21253d601aa31a4612b438b)pc.Invoke(null); m.FInstanceTypeHandle = t.TypeHandle; m.FClassParent = pm; } catch (Exception) { m = null; }
        if (m == null) m = new __na21253d601aa31a4612b438b(t);
        if (m.FClassParent is null && t.BaseType != null) m.FClassParent = GetMeta(t.BaseType);
        metas[t] = m;
        return m;
      }
    }

    public static void Free(object Self) { (Self as IDisposable)?.Dispose(); }
    public static __na21253d601aa31a4612b438b ClassType(object Self) => Self == null ? null : GetMeta(Self.GetType());
    public static string ClassName(object Self) => Self is TClass c ? ClassName(c) : Self?.GetType().Name;
    public static string ClassName(TClass Self) => Self?.InstanceType.Name;
    public static bool ClassNameIs(object Self, string Name) => string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
    public static bool ClassNameIs(TClass Self, string Name) => string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
    public static __na21253d601aa31a4612b438b ClassParent(TClass Self)
    {
      if (Self is null) return null;
      if (Self.FClassParent is __na21253d601aa31a4612b438b p) return p;
      var b = Self.InstanceType.BaseType;
      return b == null ? null : GetMeta(b);
    }
    public static Type ClassInfo(TClass Self) => Self?.InstanceType;
    public static Type ClassInfo(object Self) => Self is TClass c ? c.InstanceType : Self?.GetType();
    public static bool InheritsFrom(TClass Self, TClass AClass) => !(Self is null) && !(AClass is null) && AClass.InstanceType.IsAssignableFrom(Self.InstanceType);
    public static MemberInfo MethodAddress(TClass Self, string AName) =>
      Self?.InstanceType.GetMethod(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy);
    public static string MethodName(TClass Self, MemberInfo ACode) => ACode?.Name;
    public static __na21253d601aa31a4612b438b ClassParent(object Self) => Self is TClass c ? ClassParent(c) : GetMeta(Self?.GetType().BaseType);
    public static bool InheritsFrom(object Self, TClass AClass) => Self is TClass c ? InheritsFrom(c, AClass) : !(AClass is null) && AClass.InstanceType.IsInstanceOfType(Self);
    public static MemberInfo MethodAddress(object Self, string AName) => Self is TClass c ? MethodAddress(c, AName) : Self?.GetType().GetMethod(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy);
    public static string MethodName(object Self, MemberInfo ACode) => ACode?.Name;
    // The same class methods where callers hand a System.Type for the class reference
    public static __na21253d601aa31a4612b438b ClassParent(Type Self) => Self == null ? null : ClassParent(GetMeta(Self));
    public static bool InheritsFrom(Type Self, Type AClass) => Self != null && AClass != null && AClass.IsAssignableFrom(Self);
    public static MemberInfo MethodAddress(Type Self, string AName) => Self == null ? null : MethodAddress(GetMeta(Self), AName);
    public static string MethodName(Type Self, MemberInfo ACode) => ACode?.Name;
    public static object FieldAddress(object Self, string AName) =>
      Self?.GetType().GetField(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(Self);
    /// <summary>Delphi message dispatch: calls the method marked MessageMethod(id) for the message's id; none -> nothing.</summary>
    public static void Dispatch(object Self, ref object Message)
    {
      if (Self == null || Message == null) return;
      var idField = Message.GetType().GetField("Msg") ?? Message.GetType().GetField("Message");
      if (idField == null) return;
      long id = Convert.ToInt64(idField.GetValue(Message));
      for (var t = Self.GetType(); t != null; t = t.BaseType)
        foreach (var m in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
          foreach (MessageMethodAttribute a in m.GetCustomAttributes(typeof(MessageMethodAttribute), false))
            if (a.Values.Length > 0 && a.Values[0] is IConvertible && Convert.ToInt64(a.Values[0]) == id && m.GetParameters().Length == 1)
            {
              var args = new object[] { Message };
              m.Invoke(Self, args);
              Message = args[0];
              return;
            }
    }
  }
}

namespace Borland.Delphi
{
  /// <summary>Delphi's TMethod (a method pointer): wraps a delegate; `(TMethod)(aMethod as Delegate)` makes one.</summary>
  public struct TMethod
  {
    public Delegate Code;
    public static explicit operator TMethod(Delegate d) => new TMethod { Code = d };
  }
}
/// <summary>TObject.Free, as Delphi's: nothing on nil; else the object's destructor (Destroy for components and
/// persistents, Clear for the lists and strings, Dispose for the rest). Extension methods, so a nil field can be freed;
/// in the global namespace, as every class has Free in Delphi, so that the overload for the receiver's class is taken.</summary>
public static class TObjectFreeHelper
{
  public static void Free(this object Self) => Borland.Delphi.TObjectHelper.Free(Self);
  public static void Free(this Borland.Vcl.TComponent Self) => Self?.Destroy();
  public static void Free(this Borland.Vcl.TPersistent Self) => Self?.Destroy();
  public static void Free(this Borland.Vcl.TList Self) => Self?.Clear();
  public static void Free(this Borland.Vcl.TInterfaceList Self) => Self?.Clear();
  public static void Free(this Borland.Vcl.TOrderedList Self) => Self?.FList.Clear();
  public static void Free(this Borland.Vcl.TStrings Self) => Self?.Clear();
}
namespace Borland.Delphi
{
  /// <summary>The class-reference base as decompiled class-reference halves name it (root classes' __Fields): the singleton
  /// that each derived __Fields sets in its class constructor.</summary>
  public class __Fields : __na21253d601aa31a4612b438b { public static __Fields __Instance; }
}
