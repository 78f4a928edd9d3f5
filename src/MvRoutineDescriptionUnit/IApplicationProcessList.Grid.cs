// MvRoutineDescriptionUnit (001): the application grid of IApplicationProcessList as the routine-description printout reads it
// (Grid); the first commit's interface lacks it, TApplicationManager keeps it behind get_Grid.
namespace MvRoutineDescriptionUnit
{
  partial interface IApplicationProcessList { MvModelUnit.TGridMd Grid { get; } }
  partial class TApplicationManager { MvModelUnit.TGridMd IApplicationProcessList.Grid => get_Grid(); }
}
