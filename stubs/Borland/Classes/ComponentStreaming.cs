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
        && (p.PropertyType == typeof(string) || p.PropertyType.IsEnum || p.PropertyType.IsPrimitive || p.PropertyType == typeof(Currency) || p.PropertyType == typeof(TDateTime)))
      .Where(p => p.DeclaringType != typeof(Component) && p.Name != "Tag").ToArray();
    internal static Type Find(string name) => Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null);
  }

  public partial class TWriter
  {
    public void WriteComponent(Component Instance)
    {
      WriteString(Instance.GetType().FullName);
      foreach (var p in ComponentStreaming.Published(Instance.GetType()))
      {
        object v = p.GetValue(Instance);
        WriteString(p.Name);
        if (v is string s) WriteString(s);
        else if (v is bool b) WriteBoolean(b);
        else if (v is Currency c) WriteString(c.Value.ToString(CultureInfo.InvariantCulture));
        else if (v is TDateTime d) WriteFloat(d.Value);
        else if (v is double || v is float) WriteFloat(Convert.ToDouble(v));
        else WriteInteger(Convert.ToInt64(v));
      }
      (Instance as __n55dcf512b8b3d981086a5e3e)?.DefineProperties(this);
      WriteListEnd();
    }
  }

  public partial class TReader
  {
    public Component ReadComponent(Component Component)
    {
      var t = ComponentStreaming.Find(ReadString()) ?? throw new EReadError("Class not found");
      if (Component == null)
        Component = (Component)(t.GetConstructor(new[] { typeof(Component) }) != null ? Activator.CreateInstance(t, Owner) : Activator.CreateInstance(t, true));
      var props = ComponentStreaming.Published(t).ToDictionary(p => p.Name);
      while (NextValue() == TValueType.vaUTF8String)
      {
        long pos = FStream.Position;
        if (!props.TryGetValue(ReadString(), out var p)) { FStream.Position = pos; break; }
        var pt = p.PropertyType;
        object v = pt == typeof(string) ? ReadString() : pt == typeof(bool) ? ReadBoolean()
          : pt == typeof(Currency) ? (object)new Currency(decimal.Parse(ReadString(), CultureInfo.InvariantCulture))
          : pt == typeof(TDateTime) ? (object)new TDateTime(ReadFloat()) : pt == typeof(double) || pt == typeof(float) ? Convert.ChangeType(ReadFloat(), pt)
          : pt.IsEnum ? Enum.ToObject(pt, ReadInt64()) : Convert.ChangeType(ReadInt64(), pt);
        p.SetValue(Component, v);
      }
      (Component as __n55dcf512b8b3d981086a5e3e)?.DefineProperties(this);
      ReadListEnd();
      return Component;
    }
  }
}
