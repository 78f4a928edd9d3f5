// 001: the unit classes (Delphi units) that other units name for their initialisation order (typeof(X.Units.X)) and
// that the first commit does not declare; these units have no initialisation of their own.
namespace PostConnectionsFormUnit.Units { public sealed class PostConnectionsFormUnit { } }
namespace NotConnectedAccountsFrameUnit.Units { public sealed class NotConnectedAccountsFrameUnit { } }
namespace ModifyedAuditReportEditFormUnit.Units { public sealed class ModifyedAuditReportEditFormUnit { } }
namespace CustMsgUnit.Units { public sealed class CustMsgUnit { } }
namespace ItemMdQueueCommand.Units { public sealed class ItemMdQueueCommand { } }
namespace AuditWpNavigatorUnit.Units { public sealed class AuditWpNavigatorUnit { } }
namespace ExecuteWpItemWithIdCommand.Units { public sealed class ExecuteWpItemWithIdCommand { } }
