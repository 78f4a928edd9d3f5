// The class references (Meta) of the word-processor model manager and its storage read entries, by which the unit
// initialisers register them; the first commit lacks them.
namespace WordProcessorModelManagerUnit
{
	partial class TWordProcessorModelManager
	{
		public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static readonly Meta Instance = new Meta();
			public Meta() { FInstanceTypeHandle = typeof(TWordProcessorModelManager).TypeHandle; }
		}
	}
	partial class TWordProcessorModelManagerReadEntry
	{
		public class Meta : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
		{
			public static new readonly Meta Instance = new Meta();
			public Meta() { FInstanceTypeHandle = typeof(TWordProcessorModelManagerReadEntry).TypeHandle; }
		}
	}
}
namespace WordProcessorModelUnit
{
	partial class TWordProcessorModelReadEntry
	{
		public class Meta : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
		{
			public static new readonly Meta Instance = new Meta();
			public Meta() { FInstanceTypeHandle = typeof(TWordProcessorModelReadEntry).TypeHandle; }
		}
	}
}
