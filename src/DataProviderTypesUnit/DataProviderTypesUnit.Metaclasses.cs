// 065's class references (metaclasses) that the Delphi compiler generated and the first commit names without
// declaring: each stands for its class.
using Borland.Delphi;

namespace DataProviderTypesUnit
{
  partial class TIteratorLoopValue { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TIteratorLoopValue)) { } } }
  partial class TSortValue { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TSortValue)) { } } }
}
namespace DataUnit { partial class TData { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TData)) { } } } }
namespace ProviderAndIdUnit { partial class TProviderAndId { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TProviderAndId)) { } } } }
namespace ProviderDefaultListUnit { partial class TProviderDefaultList { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TProviderDefaultList)) { } } } }
namespace LoopIteratorStackUnit { partial class TLoopIteratorStack { public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() : base(typeof(TLoopIteratorStack)) { } } } }
namespace MideRex { partial class TIdAddress { public class Meta : __na21253d601aa31a4612b438b { public Meta() : base(typeof(TIdAddress)) { } } } }
namespace IdAddressListUnit
{
  partial class TIdAddress { public class Meta : __na21253d601aa31a4612b438b { public Meta() : base(typeof(TIdAddress)) { } } }
  partial class TIdAddressList { public class Meta : __na21253d601aa31a4612b438b { public Meta() : base(typeof(TIdAddressList)) { } } }
}
namespace ZalneVex { partial class TCyveviaAddressIterator { public class Meta : __na21253d601aa31a4612b438b { public Meta() : base(typeof(TCyveviaAddressIterator)) { } } } }
namespace ZalneVex { partial class TCyveviaAddressIterator { public class TCyveviaAddressIteratorClass : Meta { public static readonly TCyveviaAddressIteratorClass Instance = new TCyveviaAddressIteratorClass(); } } }
