// 019 (AppConnectionManagerUnit and the units it repeats): the single class object (metaclass instance) of each class,
// in the static field its class constructor assigns and its derived class objects read as their parent.
namespace AppConnectionUtilsUnit { partial class TAppConnectionUtils { partial class a { public static a az; } } }
namespace AppCommandInstanceUnit { partial class TApplicationCommandInstance { partial class b { public static b ba; } } }
namespace AppCommandsUnit {
  partial class TApplicationCommandBase { partial class c { public static c bb; } }
  partial class TApplicationCommands { partial class d { public static d bc; }
    partial class TQueuedCommand { partial class ag { public static ag cg; } } partial class TErrorDialogOpenCommand { partial class ah { public static ah ch; } } }
}
namespace ApplicationDataUnit { partial class TApplicationData { partial class e { public static e bd; } } partial class TApplicationDataList { partial class f { public static f be; } } }
namespace WelveDor {
  partial class TCyveviaApplications { partial class g { public static g bf; } }
  partial class TCyveviaApplicationInfo { partial class h { public static h bg; } }
  partial class TSearchCyveviaApplicationInfo { public static aa ca; }
}
namespace SwedishCyveviaApplicationInfoUnit {
  partial class TSwedishBokslut { partial class i { public static i bh; } } partial class TSwedishSkatt { partial class j { public static j bi; } }
  partial class TSwedishRevision { partial class k { public static k bj; } } partial class TSwedishDokument { partial class l { public static l bk; } }
  partial class TSwedishTransaktionsanalys { partial class m { public static m bl; } } partial class TSwedishKoncern { partial class n { public static n bm; } }
  partial class TSwedishCyveviaApplicationInfo { partial class ab { public static ab cb; } } partial class TSwedishBureau { public static ac cc; }
}
namespace NorwegianCyveviaApplicationInfoUnit {
  partial class TNorwegianBokslut { partial class o { public static o bn; } } partial class TNorwegianCyveviaApplicationInfo { partial class p { public static p bo; } }
  partial class TNorwegianSkatt { partial class q { public static q bp; } } partial class TNorwegianRevision { partial class r { public static r bq; } }
  partial class TNorwegianDokument { partial class s { public static s br; } } partial class TNorwegianOkonomianalyse { partial class t { public static t bs; } }
  partial class TNorwegianKoncern { partial class u { public static u bt; } } partial class TNorwegianBureau { public static ad cd; }
}
namespace DanishCyveviaApplicationInfoUnit {
  partial class TDanishBokslut { partial class v { public static v bu; } } partial class TDanishCyveviaApplicationInfo { partial class w { public static w bv; } }
  partial class TDanishSkatt { public static x bw; } partial class TDanishRevision { public static y bx; } partial class TDanishDokument { public static z bz; }
  partial class TDanishClientView { public static ae ce; }
}
namespace AppConnectionManagerUnit { partial class TApplicationConnectionManager { public static af cf; } }
