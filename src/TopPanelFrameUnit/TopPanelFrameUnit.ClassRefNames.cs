// TopPanelFrameUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace TopPanelFrameUnit
{
  partial class TTopPanel_Frame { public static class Meta { public static hb Instance => hb.boh; } public static class MetaClass { public static hb Instance => hb.boh; } public static class TMeta { public static hb Instance => hb.boh; } public static class TMetaClass { public static hb Instance => hb.boh; } }
}
