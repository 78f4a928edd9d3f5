// AuditConversionUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace AuditConversionUnit
{
  partial class TAuditConversion { partial class ov { public static ov bvt; } }
}
namespace AuditConversionUnit
{
  partial class TAuditConversion
  {
    // the handler in the form of the conversion manager's OnConversionTag event (the sender is the manager)
    internal bool ReConvertionTag(object Sender, MvModelUnit.TModelManager Data, Borland.Vcl.IXMLNode Node) => ReConvertionTag((MvConversionUnit.TConversionManager)Sender, Data, Node);
  }
}
