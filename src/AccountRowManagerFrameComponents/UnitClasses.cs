// The unit classes of three 069 units whose initialisation the first commit does not hold (nothing to initialise) and
// that other units run at start-up (RunClassConstructor(typeof(X.Units.X))).
namespace AccountRowManagerFrameComponents.Units { public static class AccountRowManagerFrameComponents { } }
namespace RowIdGroupUnit.Units { public static class RowIdGroupUnit { } }
namespace TemplateConsolidatedVisualRows.Units { public static class TemplateConsolidatedVisualRows { } }
