// 027: what PrivaRel's unit initialisation names and the factory shells (TAptaQueryManager.Metaclasses.cs) lack: the class
// references it registers (e.ak, f.al) and the creator's CreateModelManager.
using NorteTo;
using DataModelTypes;

namespace PrivaRel
{
  public partial class TAptaQueryManager { public static class e { public static AptaQueryManagerFactory ak => AptaQueryManagerFactory.type; } }
  public partial class TAptaQueryManagerStorageReadEntry { public static class f { public static StorageReadEntryFactory al => StorageReadEntryFactory.type; } }
  public partial class TAptaQueryManagerCreator { public IMEPModelManager CreateModelManager() => new TAptaQueryManager(); }
}
