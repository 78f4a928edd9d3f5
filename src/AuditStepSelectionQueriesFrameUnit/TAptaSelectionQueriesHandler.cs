// ReAptaSelectionTypeUnit (001): TAptaSelectionQueriesHandler's class reference and the class-method form of GetSelectionQueryCaption
// (Self first) that the audit step selection-query frame calls.
using BaseAppStorageUnit;

namespace ReAptaSelectionTypeUnit
{
  partial class TAptaSelectionQueriesHandler
  {
    public class MetaTAptaSelectionQueriesHandler : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaTAptaSelectionQueriesHandler() { FInstanceTypeHandle = typeof(TAptaSelectionQueriesHandler).TypeHandle; }
      public static readonly MetaTAptaSelectionQueriesHandler Instance = new MetaTAptaSelectionQueriesHandler();
    }
    public static string GetSelectionQueryCaption(MetaTAptaSelectionQueriesHandler Self, TBaseAppStorageUnit AppStorageUnit, GarvoLia.TAptaSelectionQuery Query) => GetSelectionQueryCaption(AppStorageUnit, Query);
  }
}
