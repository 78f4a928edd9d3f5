// Stand-in for the XmlObject library (Delphi XML object binding, XmlObject unit; not in the repository):
// TXmlObject, an object that owns child objects and reads/writes itself and them as XML through its
// published (Browsable) read-write properties; classes register their element tags with RegisterXmlClasses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;
using Borland.Delphi;

namespace XmlObject
{
  public partial class TXmlObject : IDisposable
  {
    /// <summary>Class reference of the XML classes: the element tag and the virtual constructor.</summary>
    public class MetaTXmlObject : __na21253d601aa31a4612b438b
    {
      public MetaTXmlObject() { FInstanceTypeHandle = typeof(TXmlObject).TypeHandle; }
      public MetaTXmlObject(Type t) : base(t) { }
      /// <summary>Element name; by default the class name without its leading T.</summary>
      public virtual string TagName() { var n = InstanceType.Name; return n.StartsWith("T") ? n.Substring(1) : n; }
      public virtual object __n44d8890f883820620ec58307(TXmlObject AOwner = null) => Activator.CreateInstance(InstanceType, AOwner);
    }
    public class __na9547078b6e7f0aadd418a4a : MetaTXmlObject
    {
      public static new readonly __na9547078b6e7f0aadd418a4a __nb235c1e93c71e7796b98d39c = new __na9547078b6e7f0aadd418a4a();
      public __na9547078b6e7f0aadd418a4a() { }
      public __na9547078b6e7f0aadd418a4a(Type t) : base(t) { }
    }

    TXmlObject FOwner;
    readonly List<TXmlObject> FItems = new List<TXmlObject>();

    public TXmlObject(TXmlObject AOwner = null) { Owner = AOwner; }

    /// <summary>Whether Item may be attached as a child (classes narrow this).</summary>
    protected internal virtual bool ValidateAttachingItem(TXmlObject Item) => true;

    [Browsable(false)]
    public TXmlObject Owner
    {
      get => FOwner;
      set
      {
        if (value == FOwner) return;
        if (value != null && !value.ValidateAttachingItem(this))
          throw new Exception(GetType().Name + " can not be attached to " + value.GetType().Name);
        FOwner?.FItems.Remove(this);
        FOwner = value;
        value?.FItems.Add(this);
      }
    }

    [Browsable(false)] public int Count => FItems.Count;
    public TXmlObject this[int Index] => FItems[Index];
    public TXmlObject get_Items(int Index) => FItems[Index];

    public static MetaTXmlObject MetaOf(Type t)
    {
      lock (Units.XmlObject.Classes) foreach (var m in Units.XmlObject.Classes.Values) if (m.InstanceType == t) return m;
      return TObjectHelper.GetMeta(t) as MetaTXmlObject ?? new MetaTXmlObject(t);
    }

    /// <summary>The Index-th child of exactly the class AClass, or nil.</summary>
    public TXmlObject GetItemOfClass(TClass AClass, int Index)
    {
      foreach (var i in FItems) if (i.GetType() == AClass.InstanceType && Index-- == 0) return i;
      return null;
    }
    public int GetCountOfClass(TClass AClass) { int n = 0; foreach (var i in FItems) if (i.GetType() == AClass.InstanceType) n++; return n; }

    public void Clear() { foreach (var i in FItems.ToArray()) i.Free(); }

    static IEnumerable<PropertyInfo> Published(Type t)
    {
      foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false
            && p.PropertyType != typeof(TXmlObject)) yield return p;
    }

    /// <summary>Copies the published properties and a copy of each child of Source.</summary>
    public virtual void Assign(TXmlObject Source)
    {
      if (Source == null) return;
      foreach (var p in Published(GetType())) if (p.DeclaringType.IsInstanceOfType(Source)) p.SetValue(this, p.GetValue(Source));
      Clear();
      foreach (var i in Source.FItems) ((TXmlObject)MetaOf(i.GetType()).__n44d8890f883820620ec58307(this)).Assign(i);
    }

    static string ToText(object v)
    {
      if (v is TDateTime d) return ((DateTime)d).ToString("s", CultureInfo.InvariantCulture);
      if (v is Enum) return v.ToString();
      return Convert.ToString(v, CultureInfo.InvariantCulture);
    }
    static object FromText(Type t, string s)
    {
      if (t == typeof(TDateTime)) return (TDateTime)DateTime.Parse(s, CultureInfo.InvariantCulture);
      if (t.IsEnum) return Enum.Parse(t, s, true);
      return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    public void WriteTo(XmlWriter w)
    {
      w.WriteStartElement(MetaOf(GetType()).TagName());
      foreach (var p in Published(GetType()))
      {
        var v = p.GetValue(this);
        if (v != null) w.WriteAttributeString(p.Name, ToText(v));
      }
      foreach (var i in FItems) i.WriteTo(w);
      w.WriteEndElement();
    }

    /// <summary>Reads the properties from the element's attributes and its children from the registered classes' tags.</summary>
    public void ReadFrom(XmlElement e)
    {
      Clear();
      foreach (var p in Published(GetType()))
        if (e.HasAttribute(p.Name)) p.SetValue(this, FromText(p.PropertyType, e.GetAttribute(p.Name)));
      foreach (XmlNode n in e.ChildNodes)
      {
        MetaTXmlObject m;
        if (n is XmlElement c && Units.XmlObject.Classes.TryGetValue(c.Name, out m))
          ((TXmlObject)m.__n44d8890f883820620ec58307(this)).ReadFrom(c);
      }
    }

    /// <summary>The object as an XML document text; setting it reads the document into the object.</summary>
    [Browsable(false)]
    public string Xml
    {
      get
      {
        var sb = new System.Text.StringBuilder();
        using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true })) WriteTo(w);
        return sb.ToString();
      }
      set
      {
        var doc = new XmlDocument();
        doc.LoadXml(value);
        ReadFrom(doc.DocumentElement);
      }
    }

    public void SaveToFile(string AFileName)
    {
      using (var w = XmlWriter.Create(AFileName, new XmlWriterSettings { Indent = true })) WriteTo(w);
    }
    public void LoadFromFile(string AFileName)
    {
      var doc = new XmlDocument();
      doc.Load(AFileName);
      ReadFrom(doc.DocumentElement);
    }

    bool FDisposed;
    public virtual void Dispose()
    {
      if (FDisposed) return;
      FDisposed = true;
      Clear();
      Owner = null;
    }
  }
}

namespace XmlObject.Units
{
  public sealed class XmlObject
  {
    /// <summary>Registered classes by element tag.</summary>
    public static readonly Dictionary<string, global::XmlObject.TXmlObject.MetaTXmlObject> Classes = new Dictionary<string, global::XmlObject.TXmlObject.MetaTXmlObject>();
    public static void RegisterXmlClasses(global::XmlObject.TXmlObject.MetaTXmlObject[] AClasses)
    {
      lock (Classes) foreach (var c in AClasses) if (c != null) Classes[c.TagName()] = c;
    }
  }
}
