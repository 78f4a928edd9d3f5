// The class reference of XbrlInstanceValueUnit.TXbrlInstanceValue (TXbrlInstanceValueClass) that its callers name; the first commit lacks it.
using XbrlExportElementSettingUnit;
namespace XbrlInstanceValueUnit
{
	partial class TXbrlInstanceValue
	{
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static readonly MetaClass Instance = new MetaClass();
			public MetaClass() { FInstanceTypeHandle = typeof(TXbrlInstanceValue).TypeHandle; }
			/// <summary>The virtual constructor Create(aElementSetting) of the class this reference stands for.</summary>
			public virtual object CreateInstance(TXbrlExportElementSetting aElementSetting)
			{
				return System.Activator.CreateInstance(InstanceType, aElementSetting);
			}
		}
	}
}
