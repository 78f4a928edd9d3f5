// Stand-in for VCL.NET's form text streaming (Classes.ObjectTextToResource, TStream.ReadComponentRes): the
// resource keeps the form's text ("object Name: TClass", "Prop = value" lines, "end"); reading it sets the root's
// properties and creates each nested object through the registered classes, owned by the root and parented to the
// enclosing control. Values: numbers, 'strings' (#n characters, + continuation lines), identifiers (True/False,
// enum members, method names for events), [sets]; item lists ( ), < > and binary { } blocks are skipped.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Borland.Vcl
{
  static class ObjectText
  {
    internal static void Read(string text, Component Root)
    {
      var lines = text.Replace("\r", "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
      var stack = new Stack<object>();
      for (int i = 0; i < lines.Count; i++)
      {
        string l = lines[i];
        var w = l.Split(new[] { ' ' }, 2);
        if (w[0] == "object" || w[0] == "inherited" || w[0] == "inline")
        {
          if (stack.Count == 0) { stack.Push(Root); continue; }
          string cls = w[1].Substring(w[1].IndexOf(':') + 1).Trim(), name = w[1].Split(':')[0].Trim();
          var t = Units.Classes.FindClass(cls).InstanceType;
          var k = t.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(Root.GetType()));
          var o = (Component)(k != null ? k.Invoke(new object[] { Root }) : Activator.CreateInstance(t, true));
          if (o is TControl c0 && stack.Peek() is TWinControl p) c0.Parent = p;
          Set(o, "Name", name, Root);
          stack.Push(o);
        }
        else if (l == "end") stack.Pop();
        else
        {
          int eq = l.IndexOf('=');
          string prop = l.Substring(0, eq).Trim(), v = l.Substring(eq + 1).Trim();
          if (v == "(" || v == "<" || v == "{" || v.StartsWith("<") && !v.EndsWith(">"))
          { char close = v[0] == '(' ? ')' : v[0] == '<' ? '>' : '}'; while (!lines[i].EndsWith(close.ToString())) i++; continue; }
          while (v.EndsWith("+") && i + 1 < lines.Count) v = v.Substring(0, v.Length - 1).Trim() + lines[++i];
          Set(stack.Peek(), prop, v, Root);
        }
      }
    }

    static string Str(string v)
    {
      var sb = new StringBuilder();
      for (int i = 0; i < v.Length;)
        if (v[i] == '\'') { int j = i + 1; for (; j < v.Length; j++) { if (v[j] == '\'') { if (j + 1 < v.Length && v[j + 1] == '\'') { sb.Append('\''); j++; } else break; } else sb.Append(v[j]); } i = j + 1; }
        else if (v[i] == '#') { int j = i + 1; while (j < v.Length && char.IsDigit(v[j])) j++; sb.Append((char)int.Parse(v.Substring(i + 1, j - i - 1))); i = j; }
        else i++;
      return sb.ToString();
    }

    static void Set(object o, string path, string v, Component Root)
    {
      var parts = path.Split('.');
      for (int n = 0; n < parts.Length - 1 && o != null; n++) o = o.GetType().GetProperty(parts[n], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(o);
      if (o == null) return;
      string name = parts[parts.Length - 1];
      var p = o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
      Type pt = p != null && p.CanWrite ? p.PropertyType : null;
      MethodInfo setter = null;
      if (pt == null && (setter = o.GetType().GetMethods().FirstOrDefault(m => string.Equals(m.Name, "set_" + name, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == 1)) != null)
        pt = setter.GetParameters()[0].ParameterType;
      if (pt == null) return;
      object value;
      if (typeof(Delegate).IsAssignableFrom(pt)) value = Delegate.CreateDelegate(pt, Root, v, true, false);
      else if (pt == typeof(string)) value = Str(v);
      else if (pt == typeof(bool)) value = string.Equals(v, "True", StringComparison.OrdinalIgnoreCase);
      else if (pt.IsEnum && v.StartsWith("[")) value = Enum.ToObject(pt, v.Trim('[', ']').Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Aggregate(0L, (a, s) => a | (pt.IsDefined(typeof(FlagsAttribute), false) ? Convert.ToInt64(Enum.Parse(pt, s)) : 1L << Convert.ToInt32(Enum.Parse(pt, s)))));
      else if (pt.IsEnum) value = char.IsDigit(v[0]) || v[0] == '-' ? Enum.ToObject(pt, long.Parse(v)) : Enum.Parse(pt, v, true);
      else if (pt.IsPrimitive) value = Convert.ChangeType(double.Parse(v, CultureInfo.InvariantCulture), pt);
      else return;
      if (value == null) return;
      if (setter != null) setter.Invoke(o, new[] { value }); else p.SetValue(o, value);
    }
  }
}
