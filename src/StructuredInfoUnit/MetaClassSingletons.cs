// The metaclass singletons (obfuscated names bd..bu) that 060's metaclasses set in their static constructors
// and that the first commit does not declare.
namespace StructuredInfoUnit
{
  public partial class TExpressionHandler { internal static j bk; }
  public partial class TStructuredInfo { internal static i bj; }
  public partial class TStructuredInfoManager { internal static f bg; }
  public partial class TFormatHandler { internal static g bh; }
  public abstract partial class TCyveviaData { public partial class h { public static h bi; } }
  public partial class TStringCyveviaData { public partial class k { public static k bl; } }
  public partial class TDoubleCyveviaData { internal static l bm; }
  public partial class TBooleanCyveviaData { internal static m bn; }
  public partial class TDateCyveviaData { internal static n bo; }
  public partial class TEMailCyveviaData { internal static o bp; }
  public partial class TAnyUriCyveviaData { internal static p bq; }
  public partial class TStructuredInfoRow { internal static q br; }
  public partial class TStructuredInfoCell { internal static r bs; }
  public partial class TStructuredInfoColumn { internal static s bt; }
  public partial class TXmlStructuredInfoReader { internal static t bu; }
}
namespace StructuredInfoMisc
{
  public partial class TSiParser { internal static e bf; }
  public partial class TStructuredInfoReaderException { internal static c bd; }
  public partial class TStructuredInfoExpressionException { internal static d be; }
}
