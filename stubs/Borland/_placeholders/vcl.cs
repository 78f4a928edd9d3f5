// placeholder, replaced at merge: the least of the core/classes helpers' names that the vcl stand-in needs.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Delphi
{
  public class __na21253d601aa31a4612b438b
  {
    protected RuntimeTypeHandle FInstanceTypeHandle;
    protected __na21253d601aa31a4612b438b FClassParent;
    public static __na21253d601aa31a4612b438b Instance, MetaClassInstance, __nb235c1e93c71e7796b98d39c;
  }
  public struct TDateTime { public double Value; public TDateTime(double v) { Value = v; } }
  public static class TObjectHelper { public static void Free(this object o) { var c = o as Borland.Vcl.TPersistent; if (c != null) c.Destroy(); } }
}
namespace Borland.Vcl
{
  public struct TRect { public int Left, Top, Right, Bottom; public TRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } }
  public struct TPoint { public int X, Y; public TPoint(int x, int y) { X = x; Y = y; } }
  public struct TSize { public int cx, cy; public TSize(int x, int y) { cx = x; cy = y; } public int Width { get { return cx; } } public int Height { get { return cy; } } }
  public delegate void TNotifyEvent(object Sender);
  public class TPersistent : Component
  {
    public virtual void Destroy() { Dispose(); }
    public virtual void Assign(MarshalByRefObject Source) { }
  }
  public class TComponent : TPersistent
  {
    List<Component> FComponents = new List<Component>();
    public Component Owner; public string Name = ""; public int Tag;
    public TComponent(Component AOwner) { Owner = AOwner; var o = AOwner as TComponent; if (o != null) o.FComponents.Add(this); }
    public int ComponentCount { get { return FComponents.Count; } }
    public Component get_Components(int i) { return FComponents[i]; }
    protected internal virtual void Loaded() { }
    public virtual void AfterConstruction() { }
  }
  public class TStrings : TPersistent
  {
    public List<string> FList = new List<string>(); public List<object> FObjects = new List<object>();
    public int Count { get { return FList.Count; } }
    public string this[int i] { get { return FList[i]; } set { FList[i] = value; } }
    public virtual int Add(string s) { FList.Add(s); FObjects.Add(null); return FList.Count - 1; }
    public int AddObject(string s, object o) { int i = Add(s); FObjects[i] = o; return i; }
    public object get_Objects(int i) { return FObjects[i]; }
    public virtual void Clear() { FList.Clear(); FObjects.Clear(); }
    public void Delete(int i) { FList.RemoveAt(i); FObjects.RemoveAt(i); }
    public void Insert(int i, string s) { FList.Insert(i, s); FObjects.Insert(i, null); }
    public int IndexOf(string s) { return FList.FindIndex(x => string.Equals(x, s, StringComparison.OrdinalIgnoreCase)); }
    public int IndexOfObject(object o) { return FObjects.IndexOf(o); }
    public string Text { get { return string.Concat(FList.ConvertAll(x => x + "\r\n")); } set { Clear(); foreach (var l in (value ?? "").Replace("\r\n", "\n").Split('\n')) Add(l); if (FList.Count > 0 && FList[FList.Count - 1] == "") Delete(FList.Count - 1); } }
    public void BeginUpdate() { } public void EndUpdate() { }
    public string get_Strings(int i) { return FList[i]; }
    public override void Assign(MarshalByRefObject Source) { var s = Source as TStrings; if (s == null || s == this) return; Clear(); for (int i = 0; i < s.Count; i++) AddObject(s.FList[i], s.FObjects[i]); }
  }
  public class TStringList : TStrings { }
  public class TCollectionItem : TPersistent { public int Index; }
  public class TCollection : TPersistent { }
}
