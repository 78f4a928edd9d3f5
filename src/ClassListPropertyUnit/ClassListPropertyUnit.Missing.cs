// 034's registration and property editors name what no file declares: the class references of TNjFormAction and
// TEnterPanel (030) in the form the IDE registration takes, and the two class-list forms' typed class-reference singletons.
namespace NjFormActionUnit
{
  partial class TNjFormAction
  {
    public class __n0655745afd50cff00e79970b : Borland.Vcl.TBasicAction.__nfdebea2152116c89e6d8a893
    {
      public static new readonly __n0655745afd50cff00e79970b __nb235c1e93c71e7796b98d39c = new __n0655745afd50cff00e79970b();
      public __n0655745afd50cff00e79970b() { FInstanceTypeHandle = typeof(TNjFormAction).TypeHandle; }
    }
  }
}
namespace EnterPanel
{
  partial class TEnterPanel
  {
    public class __nb1a9b5ea5fcd38c5b18fa258 : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static readonly __nb1a9b5ea5fcd38c5b18fa258 __nb235c1e93c71e7796b98d39c = new __nb1a9b5ea5fcd38c5b18fa258();
      public __nb1a9b5ea5fcd38c5b18fa258() { FInstanceTypeHandle = typeof(TEnterPanel).TypeHandle; }
    }
  }
}
namespace DefaultExcludedClassesFormUnit { partial class TDefaultExcludedClassesForm { partial class MetaTDefaultExcludedClassesForm { public static new MetaTDefaultExcludedClassesForm Instance; } } }
namespace DefaultDontFocusClassesFormUnit { partial class TDefaultDontFocusClassesForm { partial class MetaTDefaultDontFocusClassesForm { public static new MetaTDefaultDontFocusClassesForm Instance; } } }
