// Stand-in for VCL.NET's component streaming (TWriter.WriteComponent / TReader.ReadComponent): a component is
// written as its class name, its published read/write properties of simple types, the properties its
// DefineProperties adds, and an end mark; reading creates the class with the reader's owner and sets them back.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Vcl
{
  static class ComponentStreaming
  {
    internal static PropertyInfo[] Published(Type t) => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
      .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false
        && (p.PropertyType == typeof(string) || p.PropertyType.IsEnum || p.PropertyType.IsPrimitive || p.PropertyType == typeof(Currency) || p.PropertyType == typeof(TDateTime)
          || IsPersistent(p.PropertyType)))
      .Where(p => p.DeclaringType != typeof(Component) && p.Name != "Tag" && p.PropertyType != typeof(IntPtr) && p.PropertyType != typeof(UIntPtr)).ToArray();
    /// <summary>A persistent (not a component) property: streamed nested, as Delphi streams a published TPersistent.</summary>
    internal static bool IsPersistent(Type t) => typeof(__n55dcf512b8b3d981086a5e3e).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t);
    static MethodInfo DefineMethod(object o) => o.GetType().GetMethod("DefineProperties", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(TFiler) }, null);
    /// <summary>A component that defines its own properties without the persistent interface (TSieModel...).</summary>
    internal static bool DefinesOwnProperties(object o) => !(o is __n55dcf512b8b3d981086a5e3e) && DefineMethod(o) != null;
    internal static void DefineProperties(object o, TFiler f) { if (o is __n55dcf512b8b3d981086a5e3e p) p.DefineProperties(f); else DefineMethod(o)?.Invoke(o, new object[] { f }); }
    internal static Type Find(string name) => Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null);
  }

  public partial class TWriter
  {
    public void WriteComponent(Component Instance) { WriteString(Instance.GetType().FullName); WriteProperties(Instance); }
    void WriteProperties(object Instance)
    {
      foreach (var p in ComponentStreaming.Published(Instance.GetType()))
      {
        object v = p.GetValue(Instance);
        if (v == null && p.PropertyType != typeof(string)) continue;
        WriteString(p.Name);
        if (p.PropertyType == typeof(string)) WriteString((string)v);
        else if (ComponentStreaming.IsPersistent(p.PropertyType)) { WriteListBegin(); WriteProperties(v); }
        else if (v is bool b) WriteBoolean(b);
        else if (v is Currency c) WriteString(c.Value.ToString(CultureInfo.InvariantCulture));
        else if (v is TDateTime d) WriteFloat(d.Value);
        else if (v is double || v is float) WriteFloat(Convert.ToDouble(v));
        else WriteInteger(Convert.ToInt64(v));
      }
      ComponentStreaming.DefineProperties(Instance, this);
      WriteListEnd();
    }
  }

  public partial class TReader
  {
    public Component ReadComponent(Component Component)
    {
      var t = ComponentStreaming.Find(ReadString()) ?? throw new EReadError("Class not found");
      if (Component == null)
      {
        var c = t.GetConstructors().FirstOrDefault(k => k.GetParameters().Length == 1 && typeof(Component).IsAssignableFrom(k.GetParameters()[0].ParameterType));
        Component = (Component)(c != null ? c.Invoke(new object[] { c.GetParameters()[0].ParameterType.IsInstanceOfType(Owner) ? Owner : null }) : Activator.CreateInstance(t, true));
      }
      ReadProperties(Component);
      return Component;
    }
    void ReadProperties(object Instance)
    {
      var props = ComponentStreaming.Published(Instance.GetType()).ToDictionary(p => p.Name);
      while (NextValue() == TValueType.vaUTF8String)
      {
        long pos = FStream.Position;
        if (!props.TryGetValue(ReadString(), out var p)) { FStream.Position = pos; break; }
        var pt = p.PropertyType;
        if (ComponentStreaming.IsPersistent(pt)) { ReadListBegin(); ReadProperties(p.GetValue(Instance)); continue; }
        object v = pt == typeof(string) ? ReadString() : pt == typeof(bool) ? ReadBoolean()
          : pt == typeof(Currency) ? new Currency(decimal.Parse(ReadString(), CultureInfo.InvariantCulture))
          : pt == typeof(TDateTime) ? new TDateTime(ReadFloat()) : pt == typeof(double) || pt == typeof(float) ? Convert.ChangeType(ReadFloat(), pt)
          : pt.IsEnum ? Enum.ToObject(pt, ReadInt64()) : Convert.ChangeType(ReadInt64(), pt);
        p.SetValue(Instance, v);
      }
      ComponentStreaming.DefineProperties(Instance, this);
      ReadListEnd();
    }
  }
}
namespace Borland.Vcl
{
  /// <summary>TReader.OnSetName: lets the reader's user rename each component read (DFM name prefixes).</summary>
  public delegate void TSetNameEvent(TReader Reader, Component Component, ref string Name);
  // a root component with the components it owns (a form page: the page and its controls)
  public partial class TWriter
  {
    public void WriteRootComponent(TComponent Root)
    {
      WriteComponent(Root);
      for (int i = 0; i < Root.ComponentCount; i++) { var c = Root.get_Components(i); WriteString(TComponentHelper.get_Name(c)); WriteComponent(c); }
      WriteListEnd();
    }
  }
  public partial class TReader
  {
    public TSetNameEvent OnSetName;
    /// <summary>Reads what WriteRootComponent wrote into Root: its properties, then its components, created with Root as
    /// owner (and parent, for controls) and named through OnSetName.</summary>
    public Component ReadRootComponent(Component Root)
    {
      Owner = Root;
      ReadComponent(Root);
      while (NextValue() == TValueType.vaUTF8String)
      {
        string Name = ReadString();
        var c = ReadComponent(null);
        OnSetName?.Invoke(this, c, ref Name);
        TComponentHelper.set_Name(c, Name);
        if (c is TControl ctl && Root is TWinControl w) ctl.Parent = w;
      }
      ReadListEnd();
      return Root;
    }
  }
}
