// 044: the class references that the key-ratio units name and lack (registered models, class-method Self parameters).
using System;
using Borland.Delphi;
using MvModelUnit;

namespace KeyRatioTemplateModelUnit
{
	public partial class TKeyRatioTemplateMd
	{
		public class TMetaKeyRatioTemplateMd : TMd.__n79f14a4544ea1e3731fc84c3 { public TMetaKeyRatioTemplateMd() : base(typeof(TKeyRatioTemplateMd)) { } }
		public static class ad { public static readonly TMetaKeyRatioTemplateMd ew = new TMetaKeyRatioTemplateMd(); }
	}
}
namespace KeyRatioComparativeValueModelUnit
{
	public partial class TKeyRatioComparativeValueModel
	{
		public static class be { public static readonly TMd.__n79f14a4544ea1e3731fc84c3 fw = new TMd.__n79f14a4544ea1e3731fc84c3(typeof(TKeyRatioComparativeValueModel)); }
	}
}
namespace KeyRatioConvertOldFormatUnit
{
	public partial class TKeyRatioConvertOldFormat
	{
		public class al : __na21253d601aa31a4612b438b { public static readonly al fe = new al(); public al() { FInstanceTypeHandle = typeof(TKeyRatioConvertOldFormat).TypeHandle; } }
	}
}
namespace KeyRatioUtilityClassesUnit
{
	public partial class TKeyRatioSetting
	{
		public class q : __na21253d601aa31a4612b438b { public q() { FInstanceTypeHandle = typeof(TKeyRatioSetting).TypeHandle; } }
	}
	public partial class TKeyRatioGroup
	{
		public class t : __na21253d601aa31a4612b438b { public t() { FInstanceTypeHandle = typeof(TKeyRatioGroup).TypeHandle; } }
	}
}
namespace GradientMeterUnit
{
	public partial class TGradientMeter
	{
		public class ClassRef : __na21253d601aa31a4612b438b { public static readonly ClassRef Instance = new ClassRef(); public ClassRef() { FInstanceTypeHandle = typeof(TGradientMeter).TypeHandle; } }
	}
}
