// RunTA_Unit: whether the named program (Transaktionsanalys) already runs, by its process name.
namespace RunTA_Unit
{
    partial class TRunTA
    {
        static bool IsAppRunning(string AppName) => System.Diagnostics.Process.GetProcessesByName(AppName).Length > 0;
    }
}
