// PostConnectionUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace PostConnectionUnit
{
  partial class TPostConnection { partial class MetaTPostConnection { public static MetaTPostConnection bpo; } }
  partial class TPostConnections { partial class MetaTPostConnections { public static MetaTPostConnections bpp; } }
  partial class TSortedFormMdGroupList { partial class MetaTSortedFormMdGroupList { public static MetaTSortedFormMdGroupList bpq; } }
}
