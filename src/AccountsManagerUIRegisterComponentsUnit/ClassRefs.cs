// The class references of the controls that AccountsManagerUIRegisterComponentsUnit.Register puts on the palette.
using Borland.Delphi;

namespace AccountTypeComboBoxUnit { partial class TAccountTypeComboBox { public class n : __na21253d601aa31a4612b438b { public static readonly n gs = new n(); public n() : base(typeof(TAccountTypeComboBox)) { } } } }
namespace AMFinancialYearComboBoxUnit { partial class TAMFinancialYearComboBox { public class aw : __na21253d601aa31a4612b438b { public static readonly aw ia = new aw(); public aw() : base(typeof(TAMFinancialYearComboBox)) { } } } }
namespace AMPeriodComboBoxUnit { partial class TAMPeriodComboBox { public class av : __na21253d601aa31a4612b438b { public static readonly av hz = new av(); public av() : base(typeof(TAMPeriodComboBox)) { } } } }
namespace AccountsManagerUIComponents { partial class TAccountsListComponent { public class au : __na21253d601aa31a4612b438b { public static readonly au hy = new au(); public au() : base(typeof(TAccountsListComponent)) { } } } }
namespace AccountGroupViewerUnit { partial class TAccountGroupViewer { public class x : __na21253d601aa31a4612b438b { public static readonly x hc = new x(); public x() : base(typeof(TAccountGroupViewer)) { } } } }
namespace AccountLedgerEntryViewerUnit { partial class TAccountLedgerEntryViewer { public class ah : __na21253d601aa31a4612b438b { public static readonly ah hm = new ah(); public ah() : base(typeof(TAccountLedgerEntryViewer)) { } } } }
namespace JournalEntriesViewerUnit { partial class TJournalEntriesViewer { public class bb : __na21253d601aa31a4612b438b { public static readonly bb ig = new bb(); public bb() : base(typeof(TJournalEntriesViewer)) { } } } }
namespace AccountViewerContainerUnit { partial class TAccountViewerContainer { public class bc : __na21253d601aa31a4612b438b { public static readonly bc ih = new bc(); public bc() : base(typeof(TAccountViewerContainer)) { } } } }
namespace JournalEntryFormMainFrameViewerUnit { partial class TJournalEntryFormMainFrameViewer { public class bl : __na21253d601aa31a4612b438b { public static readonly bl ir = new bl(); public bl() : base(typeof(TJournalEntryFormMainFrameViewer)) { } } } }
namespace JournalEntryFormFrame2ViewerUnit { partial class TJournalEntryFormFrame2Viewer { public class bh : __na21253d601aa31a4612b438b { public static readonly bh im = new bh(); public bh() : base(typeof(TJournalEntryFormFrame2Viewer)) { } } } }
namespace UnknownLedgerEntriesViewUnit { partial class TUnknownLedgerEntriesViewer { public class m : __na21253d601aa31a4612b438b { public static readonly m gr = new m(); public m() : base(typeof(TUnknownLedgerEntriesViewer)) { } } } }
