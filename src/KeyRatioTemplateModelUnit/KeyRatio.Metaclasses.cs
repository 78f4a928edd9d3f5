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
		public new class MetaClass : TMd.__n79f14a4544ea1e3731fc84c3 { public MetaClass() : base(typeof(TKeyRatioComparativeValueModel)) { } }
		public static class be { public static readonly TMd.__n79f14a4544ea1e3731fc84c3 fw = new MetaClass(); }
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
	public partial class TKeyRatioEngineModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioEngineModel)) { } } public static class Meta { public static readonly TMd.MetaClass Instance = new MetaClass(); } }
	public partial class TKeyRatioYearsModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioYearsModel)) { } } public new static class Meta { public static readonly TMd.MetaClass Instance = new MetaClass(); } }
	public partial class TKeyRatioTermsModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioTermsModel)) { } } public static class Meta { public static readonly TMd.MetaClass Instance = new MetaClass(); } }
	public partial class TKeyRatioFinancialYearMd { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioFinancialYearMd)) { } } public static class Meta { public static readonly TMd.MetaClass Instance = new MetaClass(); } }
}
namespace KeyRatioYearModelUnit
{
	public partial class TKeyRatioYearModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioYearModel)) { } } public static class z { public static readonly TMd.MetaClass es = new MetaClass(); } }
	public partial class TKeyRatioYearValuesModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioYearValuesModel)) { } } public static class w { public static readonly TMd.MetaClass ep = new MetaClass(); } }
}
namespace KeyRatioCalculatedValueModelUnit
{
	public partial class TKeyRatioCalculatedValueModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioCalculatedValueModel)) { } } public static class v { public static readonly TMd.MetaClass eo = new MetaClass(); } }
}
namespace KeyRatioComparativeFileModelUnit
{
	public partial class TKeyRatioComparativeFileModel { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioComparativeFileModel)) { } } public static class ac { public static readonly TMd.MetaClass ev = new MetaClass(); } }
	public partial class TKeyRatioComparativeFileModels { public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TKeyRatioComparativeFileModels)) { } } public static class ab { public static readonly TMd.MetaClass eu = new MetaClass(); } }
}
