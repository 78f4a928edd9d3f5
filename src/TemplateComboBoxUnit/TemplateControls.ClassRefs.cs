// 072's class references that its pickers and palette registration name and no file declares: TTemplateManager's
// singleton n.bc (the form GetTemplateList takes), the two controls' Meta.
namespace TemplateManagerUnit { partial class TTemplateManager { public static class n { public static readonly MetaClass bc = MetaTTemplateManager.Instance; } } }
namespace TemplateComboBoxUnit
{
  partial class TTemplateComboBox { public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly Meta Instance = new Meta(); Meta() { FInstanceTypeHandle = typeof(TTemplateComboBox).TypeHandle; } } }
}
namespace TemplateGroupCheckListBoxUnit
{
  partial class TTemplateGroupCheckListBox { public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly Meta Instance = new Meta(); Meta() { FInstanceTypeHandle = typeof(TTemplateGroupCheckListBox).TypeHandle; } } }
}
