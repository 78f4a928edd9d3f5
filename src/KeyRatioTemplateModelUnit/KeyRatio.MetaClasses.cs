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
namespace KeyRatioEngineModelUnit
{
	public partial class TKeyRatioEngineModel { public static class Meta { public static readonly TMd.MetaClass Instance = new TMd.MetaClass(typeof(TKeyRatioEngineModel)); } }
	public partial class TKeyRatioYearsModel { public new static class Meta { public static readonly TMd.MetaClass Instance = new TMd.MetaClass(typeof(TKeyRatioYearsModel)); } }
	public partial class TKeyRatioTermsModel { public static class Meta { public static readonly TMd.MetaClass Instance = new TMd.MetaClass(typeof(TKeyRatioTermsModel)); } }
	public partial class TKeyRatioFinancialYearMd { public static class Meta { public static readonly TMd.MetaClass Instance = new TMd.MetaClass(typeof(TKeyRatioFinancialYearMd)); } }
}
namespace KeyRatioYearModelUnit
{
	public partial class TKeyRatioYearModel { public static class z { public static readonly TMd.MetaClass es = new TMd.MetaClass(typeof(TKeyRatioYearModel)); } }
	public partial class TKeyRatioYearValuesModel { public static class w { public static readonly TMd.MetaClass ep = new TMd.MetaClass(typeof(TKeyRatioYearValuesModel)); } }
}
namespace KeyRatioCalculatedValueModelUnit
{
	public partial class TKeyRatioCalculatedValueModel { public static class v { public static readonly TMd.MetaClass eo = new TMd.MetaClass(typeof(TKeyRatioCalculatedValueModel)); } }
}
namespace KeyRatioComparativeFileModelUnit
{
	public partial class TKeyRatioComparativeFileModel { public static class ac { public static readonly TMd.MetaClass ev = new TMd.MetaClass(typeof(TKeyRatioComparativeFileModel)); } }
	public partial class TKeyRatioComparativeFileModels { public static class ab { public static readonly TMd.MetaClass eu = new TMd.MetaClass(typeof(TKeyRatioComparativeFileModels)); } }
}
