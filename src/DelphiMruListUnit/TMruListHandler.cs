// DelphiMruListUnit: the holder of the program's recent-files list (IMruList), which the start-up sets with Init
// and the file storage, options and start page use through Instance.
namespace DelphiMruListUnit
{
	public class TMruListHandler
	{
		internal static IMruList FInstance;
		public static IMruList Instance { get { return FInstance; } }
		public static void Init(IMruList aMruList) { FInstance = aMruList; }
	}
}
