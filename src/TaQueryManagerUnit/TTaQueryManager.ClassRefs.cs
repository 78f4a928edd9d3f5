// 017: the class references that TaQueryManagerUnit's unit initialisation and its read entry name (TTaQueryManager.ClassId,
// TTaQueryManager.MetaClass.Instance, TTaQueryManagerStorageReadEntry.EntryClass); the first commit lacks them.
namespace TaQueryManagerUnit
{
	public partial class TTaQueryManager
	{
		public static System.Type ClassId => typeof(TTaQueryManager);
		public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static readonly MetaClass Instance = new MetaClass();
			public MetaClass() { FInstanceTypeHandle = typeof(TTaQueryManager).TypeHandle; }
		}
	}
	public partial class TTaQueryManagerStorageReadEntry { public static System.Type EntryClass => typeof(TTaQueryManagerStorageReadEntry); }
}
