// Stand-in for DevExpress WPF (Xpf.Core, Xpf.Docking) and DevExpress.Utils as 073 names them: the legacy-theme
// switch App sets; nothing is drawn.
namespace DevExpress.Xpf.Core
{
    public static class ApplicationThemeHelper { public static bool UseLegacyDefaultTheme { get; set; } }
}
namespace DevExpress.Xpf.Docking { internal sealed class DockingNamespace { } }
namespace DevExpress.Utils { internal sealed class UtilsNamespace { } }
