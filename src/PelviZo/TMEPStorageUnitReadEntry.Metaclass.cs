// The class reference of PelviZo.TMEPStorageUnitReadEntry that PelviZo's unit registers with the entry factory and lacks.
namespace PelviZo
{
  internal partial class TMEPStorageUnitReadEntry
  {
    public class MetaClass : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363
    {
      public static new readonly MetaClass Instance = new MetaClass();
      public MetaClass() { FInstanceTypeHandle = typeof(TMEPStorageUnitReadEntry).TypeHandle; }
    }
  }
}
