// MvModelUnit: TMd's Destroy, which the model classes of 001 override (a Delphi destructor); it disposes the model.
namespace MvModelUnit
{
  partial class TMd { public virtual void Destroy() => Dispose(); }
}
namespace MvModelUnit
{
  /// <summary>TStrMd's class reference as 001's short-string model names it (_Class): its CreateFromXml runs the XML constructor.</summary>
  partial class TStrMd
  {
    public class _Class : TMd.MetaClass
    {
      public static _Class Instance = new _Class();
      public _Class() : base(typeof(TStrMd)) { }
      public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => CreateFromXml(ModelElement, FileVersion, Marker);
      public virtual object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) => base.__n566f5a29dca06cb94da5635f(ModelElement, FileVersion, a);
    }
  }
}
