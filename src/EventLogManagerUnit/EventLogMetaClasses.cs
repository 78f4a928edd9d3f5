// The class references of the event-log units that the Delphi compiler generated: the first commit names them
// MetaT<Class> / T<Class>Class (and TXml.a.s, the Xml singleton) in the class bodies, and __Class with its singleton
// field (Xml, EventInfo, EventLogManager...) in the metaclass halves; neither half declares the names the other uses.
using Borland.Delphi;

namespace EventLogXmlUnit
{
  public partial class TXml
  {
    public class MetaTXml : __na21253d601aa31a4612b438b
    {
      public static new readonly MetaTXml Instance = new MetaTXml();
      public MetaTXml() { FInstanceTypeHandle = typeof(TXml).TypeHandle; }
    }
    public static class a { public static readonly MetaTXml s = MetaTXml.Instance; }
    /// <summary>Reads what DateTimeToISO8601Str writes: "yyyy-mm-dd" or "yyyy-mm-ddThh:nn:ss".</summary>
    public static TDateTime ISO8601StrToDateTime(MetaTXml Self, string S) =>
      System.DateTime.ParseExact(S, new[] { "yyyy-MM-dd", "yyyy-MM-dd'T'HH:mm:ss" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
    public partial class __Class { public static __Class Xml; }
  }
}
namespace EventInfoUnit
{
  public partial class TEventInfo
  {
    public class MetaTEventInfo : __Class { public static new readonly MetaTEventInfo Instance = new MetaTEventInfo(); }
    public partial class __Class { public static __Class EventInfo; }
  }
}
namespace EventLogManagerUnit
{
  public partial class TEventLogManager
  {
    public class MetaTEventLogManager : __na21253d601aa31a4612b438b
    {
      public static new readonly MetaTEventLogManager Instance = new MetaTEventLogManager();
      public MetaTEventLogManager() { FInstanceTypeHandle = typeof(TEventLogManager).TypeHandle; }
      public static implicit operator MetaTEventLogManager(__Class Meta) => Instance;
    }
    public partial class __Class { public static __Class EventLogManager; }
    public static class c { public static readonly MetaTEventLogManager u = MetaTEventLogManager.Instance; }
  }
  internal partial class TRegisterEventInfoFactory
  {
    public class TRegisterEventInfoFactoryClass : __na21253d601aa31a4612b438b { }
    public partial class __Class { public static __Class RegisterEventInfoFactory; }
  }
}
namespace PackageListUnit
{
  public partial class TPackageList
  {
    public class MetaTPackageList : __na21253d601aa31a4612b438b
    {
      public static new readonly MetaTPackageList Instance = new MetaTPackageList();
      public MetaTPackageList() { FInstanceTypeHandle = typeof(TPackageList).TypeHandle; }
    }
  }
}
namespace EventUnit { public partial class TEvent { public class TEventClass : __na21253d601aa31a4612b438b { } } }
namespace EventListUnit { public partial class TEventList { public class TEventListClass : __na21253d601aa31a4612b438b { } } }
namespace EventInfoFactoryUnit
{
  public partial class TEventInfoFactory
  {
    public class TEventInfoFactoryClass : __na21253d601aa31a4612b438b { }
    public partial class __Class { public static __Class EventInfoFactory; }
  }
}
namespace EventUnit { public partial class TEvent { public partial class __Class { public static __Class Event; } } }
namespace EventListUnit { public partial class TEventList { public partial class __Class { public static __Class EventList; } } }
namespace PackageListUnit { public partial class TPackageList { public partial class __Class { public static __Class PackageList; } } }
