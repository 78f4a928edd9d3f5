// MvModelUnit: what the first commit's model files use and do not declare: the XML-constructor marker, the model
// class references (metaclasses) and the registry's entries, TMd's XML constructor, the observer message, the
// extender list, the model manager's event types and the write parameter. Written from the callers.
using System;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;

namespace MvModelUnit
{
  public delegate void TInitModelManagerEvent(TModelManager Sender);
  public delegate bool TAddressDidNotExistEvent(TModelManager Sender, IAddress Address);
  public delegate void TManagerLoadedEvent(TModelManager Sender, string AppVersion, string FileAppVersion);
  public delegate void TManagerChangeEvent(TModelManager Sender);

  /// <summary>Options handed down ToXmlElement while a model tree is written (none are read yet).</summary>
  public class TWriteXmlParam { }

  public partial class TMd
  {
    /// <summary>Marks the constructor that reads a model from its XML element; the value is not read.</summary>
    public enum __n61fe8b8c67aa6043a72eb7fa : byte
    {
      None = 0, none = 0, cdNone = 0, cdNormal = 0, AddAsNew = 0, Created = 0, LoadSchemeCallerIsFile = 0, __nc2bddfe52801e65e35bc1261 = 0,
      bqy = 0, cDefaultFileVersion = 0, clu = 0, lxtvUnknown = 0, mdUsePassedFileVersion = 0, nmOpenModelInViewState = 0, otelementl = 0,
      hnUndefined = 0, lxoNone = 0, cnDefault = 0, New = 0, ieNotEmpty = 0, mvEqual = 0, mhNormal = 0, wxpNone = 0, Normal = 0, Value = 0, vchHigher = 0, mk_default = 0
    }

    /// <summary>Class reference of a model class: creates the class' models, from XML through its XML constructor.</summary>
    public class MetaClass : TAliasType
    {
      public MetaClass() : this(typeof(TMd)) { }
      public MetaClass(Type ModelType) { FInstanceTypeHandle = ModelType.TypeHandle; }
      public virtual object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, __n61fe8b8c67aa6043a72eb7fa Marker = 0)
      {
        try { return Activator.CreateInstance(InstanceType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { ModelElement, FileVersion, Marker }, null); }
        catch (TargetInvocationException e) { throw e.InnerException; }
      }
      public object CreateXml(IXMLNode ModelElement, string FileVersion, __n61fe8b8c67aa6043a72eb7fa Marker = 0) => __n566f5a29dca06cb94da5635f(ModelElement, FileVersion, Marker);
    }
    public class __n79f14a4544ea1e3731fc84c3 : MetaClass
    {
      public __n79f14a4544ea1e3731fc84c3() { }
      public __n79f14a4544ea1e3731fc84c3(Type ModelType) : base(ModelType) { }
    }
    public static class j { public static readonly MetaClass dn = new MetaClass(typeof(TMd)); }
    internal IMvExtender GetExtender(int I) => FExtenderList[I];
    public static void AppendTextNode(IXMLNode Parent, string TagName, string Value) => AppendTextNode(null, Parent, TagName, Value);
    /// <summary>A unit's resource string: its key (the resources are not in the repository).</summary>
    public static string GetResourceString(Type Unit, string Key) => Key;

    /// <summary>Reads a model written by ToXmlElement: id, caption, lock, the child models (each created through
    /// the registered class named in its cs element, unless the read filter skips that class) and the extenders.</summary>
    public TMd(IXMLNode ModelElement, string FileVersion, __n61fe8b8c67aa6043a72eb7fa Marker = 0)
      : this(ChildTextValue(null, ModelElement, "id"), ChildTextValue(null, ModelElement, "cp"))
    {
      FLock = ChildTextValue(null, ModelElement, "lock") == "t";
      IXMLNode List = ModelElement.GetChildNodes().FindNode("mdl");
      for (int I = 0; List != null && I < List.GetChildNodes().GetCount(); I++)
      {
        IXMLNode Node = List.GetChildNodes().GetNode(I);
        string Cs = ChildTextValue(null, Node, "cs");
        if (TModelManager.ReadMdFilter != null && TModelManager.ReadMdFilter.SkipReadMd(Cs)) continue;
        MetaClass Class = TRegisteredModels.GetInstance(null).FindRegisterdModel(Cs);
        if (Class == null) throw new Exception(Units.MvModelUnit.cCanNotAddModel + " " + Cs);
        AddModel((TMd)Class.CreateXml(Node, FileVersion), false);
      }
      List = ModelElement.GetChildNodes().FindNode("extl");
      if (List != null) { FExtenderList = new TMvExtenderList(this); FExtenderList.Load(List); }
      FChanged = false;
    }
  }

  public partial class TIndLstMd { public static class p { public static readonly TMd.MetaClass du = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TIndLstMd)) { } } }
  public partial class TColMd { public static class aa { public static readonly TMd.MetaClass eg = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TColMd)) { } } }
  public partial class TFldMd { public static class z { public static readonly TMd.MetaClass ef = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TFldMd)) { } } }
  public partial class TStrMd { public static class ae { public static readonly TMd.MetaClass ek = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TStrMd)) { } } }
  public partial class TIntMd { public static class af { public static readonly TMd.MetaClass el = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TIntMd)) { } } }
  public partial class TFloatMd { public static class ag { public static readonly TMd.MetaClass em = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TFloatMd)) { } } }
  public partial class TDateMd { public static class ah { public static readonly TMd.MetaClass en = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TDateMd)) { } } }
  public partial class TBoolMd { public static class ai { public static readonly TMd.MetaClass eo = new MetaClass(); } public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TBoolMd)) { } } }

  public partial class TRegisteredModels
  {
    public class MetaClass : TRegisteredModelsClass { }
    public static class i { public static readonly MetaClass dm = new MetaClass(); }
  }

  /// <summary>A registry entry: a model class.</summary>
  internal class TRegisterModel
  {
    public readonly TMd.MetaClass ModelClass;
    public TRegisterModel(TMd.MetaClass ModelClass) { this.ModelClass = ModelClass; }
  }

  /// <summary>A registry entry: the factory of the extenders with one unique id.</summary>
  internal class TRegisterExtenderFactory
  {
    public readonly string UniqueExtenderId; public readonly IMvExtenderFactory Factory;
    public TRegisterExtenderFactory(string UniqueExtenderId, IMvExtenderFactory Factory) { this.UniqueExtenderId = UniqueExtenderId; this.Factory = Factory; }
  }

  /// <summary>The extenders of one model, saved as ext elements (id, then the extender's own data) and read back
  /// through the registered extender factories.</summary>
  public class TMvExtenderList
  {
    readonly TMd FMd; readonly System.Collections.Generic.List<IMvExtender> FList = new System.Collections.Generic.List<IMvExtender>();
    public TMvExtenderList(TMd Md) { FMd = Md; }
    public int Count => FList.Count;
    public IMvExtender this[int Index] => FList[Index];
    public IMvExtender FindExtender(string UniqueExtenderId) => FList.Find(E => E.GetUniqueId() == UniqueExtenderId);
    public IMvExtender Add(IMvExtender Extender) { FList.Add(Extender); Extender.Init(FMd); return Extender; }
    public IMvExtender Extract(int Index) { var E = FList[Index]; FList.RemoveAt(Index); return E; }
    public void Save(IXMLNode ParentElement)
    {
      foreach (var E in FList) { var N = ParentElement.AddChild("ext", -1); N.AddChild("id", -1).SetText(E.GetUniqueId()); E.Save(N); }
    }
    public void Load(IXMLNode ParentElement)
    {
      for (int I = 0; I < ParentElement.GetChildNodes().GetCount(); I++)
      {
        IXMLNode N = ParentElement.GetChildNodes().GetNode(I);
        var Factory = TRegisteredModels.GetInstance(null).FindRegisterdExtenderFactory(TMd.ChildTextValue(null, N, "id"));
        if (Factory == null) continue;
        var E = Factory.New(); E.Load(N); Add(E);
      }
    }
    public void Free() { }
  }

  public partial class TObserverMessage
  {
    readonly TObserverEvent FEvent; readonly IAddress FAddress; readonly string FMsgStr;
    public TObserverMessage(TObserverEvent Event, IAddress Address, string MsgStr = "") { FEvent = Event; FAddress = Address; FMsgStr = MsgStr; }
    public TObserverEvent GetEvent() => FEvent;
    public IAddress GetAddress() => FAddress;
    public string GetMsgStr() => FMsgStr;
    public void Dispose() { }
    public void Free() { }
  }

  /// <summary>The model manager's default read filter: reads every model class.</summary>
  public class TReadMdFilter : IReadMdFilter { public virtual bool SkipReadMd(string ClassName) => false; }
}

namespace MvModelUnit
{
  public partial class TModelManager
  {
    internal TMd FModel;
    internal TObserverList FObserverList;
    internal bool FChanged;
    protected internal bool Disposed_;
    internal static IReadMdFilter FReadMdFilter;
    /// <summary>The model being written (for the message of a failed write) and the read path of a load.</summary>
    internal static TMd FLastWrittenMd;
    internal static TStringList FLastReadPath;
  }

  public partial class TMd { internal TModelManager FModelManager; }
  public partial class TModelManager { public partial class k { internal static k dp; } }
  /// <summary>MvTypes: the line break the model files write.</summary>
  internal static class MvTypes { public const string CrLf = "\r\n"; }
}
namespace MvModelUnit
{
  // the registry's class reference in the forms other units name it (Meta.Instance, __ncfe….__nb23…)
  public partial class TRegisteredModels
  {
    public static class Meta { public static MetaClass Instance => i.dm; }
    public static class __ncfe382fed0df6903244c284a { public static MetaClass __nb235c1e93c71e7796b98d39c => i.dm; }
  }
}
namespace MvModelUnit
{
  // AddModel's NotifyObservers defaults to true (callers leave it out)
  public partial class TMd { public TMd AddModel(TMd Model) => AddModel(Model, true); }
}
