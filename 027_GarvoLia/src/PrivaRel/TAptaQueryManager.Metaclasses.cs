/*
 * Gives three classes a nested factory each, each held in a static field type. They are
 * TAptaQueryManager, a TMEPModelManager that also implements IStorageWriteEntry;
 * TAptaQueryManagerStorageReadEntry, a TStorageReadEntry; and TAptaQueryManagerCreator, which
 * implements IMEPModelManagerCreator. The first two factories record a parent taken from their
 * base class's factory, while the creator's factory records only its type handle. Every factory
 * forces its class's static constructor after its type field is set.
 */
using AptaTestTypesUnit;
using Borland.Delphi;
using Borland.Vcl;
using TorvaVio;
using StorageTypes;
using System;
namespace PrivaRel
{
  #region Classes
  [TUnitName("PrivaRel")]
  public partial class TAptaQueryManager : TorvaVio.TMEPModelManager, IStorageWriteEntry {
    #region Class Mechanics
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class AptaQueryManagerFactory : TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08 {
      static public AptaQueryManagerFactory type = new AptaQueryManagerFactory();
      public AptaQueryManagerFactory() {
        FInstanceTypeHandle = typeof(TAptaQueryManager).TypeHandle;
        FClassParent = global::TorvaVio.TMEPModelManager.__ndb0711e7a195ee77ce18eb08.__nb235c1e93c71e7796b98d39c;
      }
      static AptaQueryManagerFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaQueryManager).TypeHandle);
      }
      /// <summary>
      /// Declared virtual, not override, and takes no owner; it returns a new manager from the
      /// parameterless constructor as object.
      /// </summary>
      public virtual object CreateInstance() {
        TAptaQueryManager result = new TAptaQueryManager();
        return result;
      }
    }
    #endregion
  }
  #endregion
  #region Classes
  [TUnitName("PrivaRel")]
  public partial class TAptaQueryManagerStorageReadEntry : StorageTypes.TStorageReadEntry {
    #region Class Mechanics
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class StorageReadEntryFactory : StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363 {
      static public StorageReadEntryFactory type = new StorageReadEntryFactory();
      public StorageReadEntryFactory() {
        FInstanceTypeHandle = typeof(TAptaQueryManagerStorageReadEntry).TypeHandle;
        FClassParent = global::StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363.__nb235c1e93c71e7796b98d39c;
      }
      static StorageReadEntryFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaQueryManagerStorageReadEntry).TypeHandle);
      }
      /// <summary>
      /// Builds a read entry from an XML index node and the storage metadata, passing both
      /// unchanged to the constructor. This override is the only creation method this factory
      /// provides.
      /// </summary>
      public override object __n44d8890f883820620ec58307(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) {
        TAptaQueryManagerStorageReadEntry result = new TAptaQueryManagerStorageReadEntry(aIndexNode, MetaData);
        return result;
      }
    }
    #endregion
  }
  #endregion
  #region Classes
  [TUnitName("PrivaRel")]
  public partial class TAptaQueryManagerCreator : NorteTo.IMEPModelManagerCreator {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class QueryManagerCreatorFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public QueryManagerCreatorFactory type = new QueryManagerCreatorFactory();
      public QueryManagerCreatorFactory() {
        FInstanceTypeHandle = typeof(TAptaQueryManagerCreator).TypeHandle;
      }
      static QueryManagerCreatorFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaQueryManagerCreator).TypeHandle);
      }
      /// <summary>
      /// Returns a new creator on each call, so callers that need one shared creator must keep the
      /// instance themselves.
      /// </summary>
      public virtual object CreateInstance() {
        TAptaQueryManagerCreator result = new TAptaQueryManagerCreator();
        return result;
      }
    }
    #endregion
  }
  #endregion
}
