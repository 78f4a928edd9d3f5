// MvModelUnit: the model manager's component name (a Delphi component's Name; none is set, so ""), which the audit form
// model's debug dump puts into its file name.
namespace MvModelUnit
{
  partial class TModelManager { public string Name = ""; }
}
