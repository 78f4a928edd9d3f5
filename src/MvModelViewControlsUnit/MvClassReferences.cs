// 015: the class references (metaclasses) under the obfuscated names the design-time registration (006) and 001 name:
// each is its class's metaclass, its static member the one instance.
using Borland.Delphi;

namespace MvModelUnit
{
  public partial class TModelManager { public class __n00ca5fbdb601a7949bc39aac : k { public static readonly __n00ca5fbdb601a7949bc39aac __nb235c1e93c71e7796b98d39c = new __n00ca5fbdb601a7949bc39aac(); } }
}
namespace MvViewUnit
{
  public partial class TView { public class __ne087e4aff4d141f9edc8379d : MetaTView { public static readonly __ne087e4aff4d141f9edc8379d __nb235c1e93c71e7796b98d39c = new __ne087e4aff4d141f9edc8379d(); public __ne087e4aff4d141f9edc8379d() { FInstanceTypeHandle = typeof(TView).TypeHandle; } } }
}
namespace MvConversionUnit
{
  public partial class TConversionManager { public class __n46ced42f043ed36aba92642b : MetaTConversionManager { public static readonly __n46ced42f043ed36aba92642b __nb235c1e93c71e7796b98d39c = new __n46ced42f043ed36aba92642b(); } }
}
namespace MvEndlessControlUnit
{
  public partial class TMvEndless { public class __n21a81cb6c0036dce79a8a5f6 : MetaClass { public static readonly __n21a81cb6c0036dce79a8a5f6 __nb235c1e93c71e7796b98d39c = new __n21a81cb6c0036dce79a8a5f6(); } }
  public partial class TRegisteredEndlessColumnHandlers { public class __n8e2eeb681c8d923f931ba110 : MetaClass { public static readonly __n8e2eeb681c8d923f931ba110 __nb235c1e93c71e7796b98d39c = new __n8e2eeb681c8d923f931ba110(); } }
}
namespace MvModelViewControlsUnit
{
  public partial class TMvLinkLabel { public class __nae2b72371bb7be06ece3f1c6 : __na21253d601aa31a4612b438b { public static readonly __nae2b72371bb7be06ece3f1c6 __nb235c1e93c71e7796b98d39c = new __nae2b72371bb7be06ece3f1c6(); public __nae2b72371bb7be06ece3f1c6() : base(typeof(TMvLinkLabel)) { } } }
  public partial class TMvLabel { public class __n7ad1c1491e7f178f2c579d37 : MetaTMvLabel { public static readonly __n7ad1c1491e7f178f2c579d37 __nb235c1e93c71e7796b98d39c = new __n7ad1c1491e7f178f2c579d37(); } }
  public partial class TNumericMvLabel { public class __n2a27b65ef4188836f8f55e1d : __na21253d601aa31a4612b438b { public static readonly __n2a27b65ef4188836f8f55e1d __nb235c1e93c71e7796b98d39c = new __n2a27b65ef4188836f8f55e1d(); public __n2a27b65ef4188836f8f55e1d() : base(typeof(TNumericMvLabel)) { } } }
  public partial class TStrMvEdit { public class __nfdc449a65ce5177ea0eecb4e : MetaTStrMvEdit { public static readonly __nfdc449a65ce5177ea0eecb4e __nb235c1e93c71e7796b98d39c = new __nfdc449a65ce5177ea0eecb4e(); } }
  public partial class TIntMvEdit { public class __ne6b4290c63a739f2472df75d : MetaTIntMvEdit { public static readonly __ne6b4290c63a739f2472df75d __nb235c1e93c71e7796b98d39c = new __ne6b4290c63a739f2472df75d(); } }
  public partial class TFloatMvEdit { public class __n45ba444e12a18ae3ca5a0c19 : MetaTFloatMvEdit { public static readonly __n45ba444e12a18ae3ca5a0c19 __nb235c1e93c71e7796b98d39c = new __n45ba444e12a18ae3ca5a0c19(); } }
  public partial class TDateMvEdit { public class __na2ee01cc3914c06d04b813ca : MetaTDateMvEdit { public static readonly __na2ee01cc3914c06d04b813ca __nb235c1e93c71e7796b98d39c = new __na2ee01cc3914c06d04b813ca(); } }
  public partial class TStrMvComboBox { public class __nf656e1713dbe883ff42d6ad7 : MetaTStrMvComboBox { public static readonly __nf656e1713dbe883ff42d6ad7 __nb235c1e93c71e7796b98d39c = new __nf656e1713dbe883ff42d6ad7(); } }
  public partial class TBooleanMvComboBox { public class __n253ac32bb8b4434156e030ee : MetaTBooleanMvComboBox { public static readonly __n253ac32bb8b4434156e030ee __nb235c1e93c71e7796b98d39c = new __n253ac32bb8b4434156e030ee(); } }
  public partial class TMvCheckBox { public class __n8563480abbe1ab58479a683e : MetaTMvCheckBox { public static readonly __n8563480abbe1ab58479a683e __nb235c1e93c71e7796b98d39c = new __n8563480abbe1ab58479a683e(); } }
  public partial class TMvMemo { public class __nb6bccce086b8938df9e9abd3 : MetaTMvMemo { public static readonly __nb6bccce086b8938df9e9abd3 __nb235c1e93c71e7796b98d39c = new __nb6bccce086b8938df9e9abd3(); } }
  public partial class TMvButton { public class __nda9fbe298258e5d09bc1d7a6 : MetaTMvButton { public static readonly __nda9fbe298258e5d09bc1d7a6 __nb235c1e93c71e7796b98d39c = new __nda9fbe298258e5d09bc1d7a6(); } }
  public partial class TMvStrPicker { public class __n02e2d6de32e739d7fe3b5974 : MetaTMvStrPicker { public static readonly __n02e2d6de32e739d7fe3b5974 __nb235c1e93c71e7796b98d39c = new __n02e2d6de32e739d7fe3b5974(); } }
  public partial class TSpinMvEdit { public class __n680d4b2be91d4c7a427b701b : MetaTSpinMvEdit { public static readonly __n680d4b2be91d4c7a427b701b __nb235c1e93c71e7796b98d39c = new __n680d4b2be91d4c7a427b701b(); } }
}
