// ExportToWordUnit: the metaclass instance that TExportWord's metaclass publishes.
namespace ExportToWordUnit { partial class TExportWord { internal static gk tv; } }
