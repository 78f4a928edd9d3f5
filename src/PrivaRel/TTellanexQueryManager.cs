// 027: the "Tellanex" query manager that PrivaRel.cs (TTellanexQueryManagerStorageReadEntry, TTellanexQueryManagerCreator)
// names and no file declares: the same test-question store as TAptaQueryManager, under its own class reference.
using Borland.Delphi;

namespace PrivaRel
{
	[TUnitName("PrivaRel")]
	public class TTellanexQueryManager : TAptaQueryManager
	{
		public class MetaClass : TAptaQueryManager.AptaQueryManagerFactory
		{
			public static readonly MetaClass Instance = new MetaClass();
			public MetaClass() { FInstanceTypeHandle = typeof(TTellanexQueryManager).TypeHandle; FClassParent = AptaQueryManagerFactory.type; }
			public override object CreateInstance() => new TTellanexQueryManager();
		}
		public static TClass sClass => MetaClass.Instance;
	}
}
