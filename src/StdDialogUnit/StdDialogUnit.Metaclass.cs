// StdDialogUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace StdDialogUnit
{
  partial class TStdDialog { public new class Meta : global::StdDialogUnit.TStdDialog.v { public static readonly new Meta Instance = new Meta(); } }
}
