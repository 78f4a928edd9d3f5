// 072's class references that its palette registration names and no file declares: the two controls' Meta.
namespace TemplateComboBoxUnit
{
  partial class TTemplateComboBox { public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly Meta Instance = new Meta(); Meta() { FInstanceTypeHandle = typeof(TTemplateComboBox).TypeHandle; } } }
}
namespace TemplateGroupCheckListBoxUnit
{
  partial class TTemplateGroupCheckListBox { public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly Meta Instance = new Meta(); Meta() { FInstanceTypeHandle = typeof(TTemplateGroupCheckListBox).TypeHandle; } } }
}
