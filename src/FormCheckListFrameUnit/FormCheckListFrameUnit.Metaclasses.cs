// FormCheckListFrameUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace FormCheckListFrameUnit
{
  partial class TFormCheckList_Frame { partial class _Class { public static new _Class Instance; } }
  partial class TItemCheckBoxList { partial class _Class { public static new _Class Instance; } }
}
