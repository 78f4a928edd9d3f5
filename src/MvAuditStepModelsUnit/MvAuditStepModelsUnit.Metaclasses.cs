// MvAuditStepModelsUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvAuditStepModelsUnit
{
  partial class TPostMd
  {
    public abstract class hl : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 { public hl() { FInstanceTypeHandle = typeof(TPostMd).TypeHandle; } public static hl bor => MetaTPostMd.Instance; }
    /// <summary>The same class reference as the frames and printouts name it (TPostMd.MetaTPostMd.Instance).</summary>
    public class MetaTPostMd : hl { public static readonly MetaTPostMd Instance = new MetaTPostMd(); }
  }
  partial class TWhen
  {
    public enum aeq { __n31b70e07c9f9bbd8e36c504f }
  }
}
namespace MvAuditStepModelsUnit
{
  partial class TShortStrMd
  {
    partial class _Class { public static new _Class Instance; }
    // the parameterless constructor its class reference's Create calls: a model without an id
    public TShortStrMd() : this("") { }
  }
}
namespace MvAuditStepModelsUnit.Units
{
  /// <summary>A materiality level's option: its text, whether it is used, and whether the customer file overrides the use.</summary>
  public struct TMaterialityOptionRec { public string Text; public bool UseMateriality; public bool CustomerOverridesUse; }
  /// <summary>An inherent-risk level's option: its text, whether it is used, and whether the customer file overrides the use.</summary>
  public struct TInherentRiskOptionRec { public string Text; public bool UseRisk; public bool CustomerOverridesUse; }
}
namespace MvAuditStepModelsUnit
{
  // the fields that the class references' class constructors set (their one instance each)
  partial class TWhen
  {
    partial class fo { public static fo bmu; }
    // the XML constructor as the class reference and TStepMd call it, with the marker aeq
    public TWhen(TStepMd Owner, Borland.Vcl.IXMLNode ModelElement, string FileVersion, aeq a) : this(Owner, ModelElement, FileVersion, TCreateXmlOverload.coDefault) { }
  }
  partial class TGuiReadList { partial class fq { public static fq bmw; } }
}
