// VelvoZo: the register result types that RenmeTix.cs names (status and gender) and the class
// references of its XML classes (MetaClass, Meta and MetaT... are the names their callers use).
using System;
using XmlObject;

namespace VelvoZo
{
  [Borland.Delphi.TUnitName("VelvoZo")]
  public enum TZalviNorPersonGender : byte { Undetermined = 0, Male = 1, Female = 2 }

  [Borland.Delphi.TUnitName("VelvoZo")]
  public enum TZalviNorStatus : byte { OK = 0, InvalidSystem = 1, InvalidModule = 2, AccessDenied = 3, UseExceeded = 4, InternalError = 5, NotFound = 6, MultipleFound = 7, TooManyFound = 8, InvalidCriteria = 9, Unknown = 10 }

  partial class TVelvoZoObject { public new class MetaClass : TXmlObject.__na9547078b6e7f0aadd418a4a { public MetaClass(Type t) : base(t) { } public static new readonly MetaClass Instance = new MetaClass(typeof(TVelvoZoObject)); } }
  partial class TVelvoZo { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TVelvoZo)); } }
  partial class TZalviNorPersonXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorPersonXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorPersonXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorCompanyXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorCompanyXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorCompanyXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorBoardMemberXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorBoardMemberXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorBoardMemberXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorChairmanXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorChairmanXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorChairmanXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorKeyPersonXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorKeyPersonXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorKeyPersonXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorOwnerCompanyXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorOwnerCompanyXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorOwnerCompanyXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorSubsidiaryCompanyXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorSubsidiaryCompanyXml)); } public new static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorSubsidiaryCompanyXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
  partial class TZalviNorEmploeesXml { public new static class MetaClass { public static readonly TVelvoZoObject.MetaClass Instance = new TVelvoZoObject.MetaClass(typeof(TZalviNorEmploeesXml)); } public static class Meta { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } public static class MetaTZalviNorEmploeesXml { public static TVelvoZoObject.MetaClass Instance => MetaClass.Instance; } }
}
