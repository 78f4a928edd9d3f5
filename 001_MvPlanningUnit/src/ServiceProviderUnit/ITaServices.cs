/*
 * SelectDeletedAptaTestQueriesDlg returns a bool and hands back a List of TAptaTestQuery through
 * an out parameter, which every implementation must assign before it returns.
 */
using AptaTestTypesUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using System.Collections.Generic;
namespace ServiceProviderUnit
{
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("ServiceProviderUnit")]
  public interface ITaServices
  {
    bool SelectDeletedAptaTestQueriesDlg(
        TBaseAppStorageUnit appStorageUnit,
        out List<TAptaTestQuery> result);
  }
}
