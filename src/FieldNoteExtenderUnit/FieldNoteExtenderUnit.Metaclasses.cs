// FieldNoteExtenderUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace FieldNoteExtenderUnit
{
  partial class TFieldNoteExtender
  {
    public class ClassRef : Borland.Delphi.TMetaClass { public ClassRef() { FInstanceTypeHandle = typeof(TFieldNoteExtender).TypeHandle; } public static readonly ClassRef Instance = new ClassRef(); }
  }
  partial class TFieldNoteExtenderFactory
  {
    public class ClassRef : Borland.Delphi.TMetaClass { public ClassRef() { FInstanceTypeHandle = typeof(TFieldNoteExtenderFactory).TypeHandle; } }
  }
}
namespace FieldNoteExtenderUnit
{
  partial class TFieldNoteExtender { partial class we { public static we cdc; } }
  partial class TFieldNoteExtenderFactory { partial class wf { public static wf cdd; } }
}
