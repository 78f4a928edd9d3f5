// StorageEntryFactoryUnit: TFactoryInfo's class-reference field and its class reference, named by the first
// commit's TFactoryInfo.cs and TStorageEntryFactory.cs and declared nowhere.
using Borland.Delphi;

namespace StorageEntryFactoryUnit
{
	public partial class TFactoryInfo
	{
		internal StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 FEntryClass;
		public class q : __na21253d601aa31a4612b438b { public q() { FInstanceTypeHandle = typeof(TFactoryInfo).TypeHandle; } }
	}
}
