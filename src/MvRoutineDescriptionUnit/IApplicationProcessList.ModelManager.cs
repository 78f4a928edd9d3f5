// MvRoutineDescriptionUnit (001): the model manager of IApplicationProcessList as the routine-description frame hands it to
// its application view; TApplicationManager keeps it behind get_ModelManager.
namespace MvRoutineDescriptionUnit
{
  partial interface IApplicationProcessList { MvModelUnit.TModelManager ModelManager { get; } }
  partial class TApplicationManager { MvModelUnit.TModelManager IApplicationProcessList.ModelManager => get_ModelManager(); }
}
