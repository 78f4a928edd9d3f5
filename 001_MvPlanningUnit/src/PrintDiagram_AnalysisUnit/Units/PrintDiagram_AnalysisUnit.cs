/*
 * Forces the one-time static setup of the print, navigation, path, model, diagram-analysis,
 * report-type, graph and graphics units used to print the diagram analysis, then calls its empty
 * Initialize. The runtime runs this constructor once, on the first touch of the type. This unit
 * names MvDiagram_AnalysisUnit, which names this unit back. When the diagram unit starts first,
 * its request for this unit runs everything below. The request back to the diagram unit then
 * returns at once, before the diagram unit has run AuditStorageUnit or AuditPrint itself.
 */
using System.Runtime.CompilerServices;

namespace PrintDiagram_AnalysisUnit.Units
{
  public sealed class PrintDiagram_AnalysisUnit
  {
    /// <summary>
    /// Order is top to bottom. An entry whose setup has already finished, or is running on this
    /// thread, returns immediately.
    /// </summary>
    static PrintDiagram_AnalysisUnit()
    {
      // A request for the type already being initialized on this thread, so it returns without
      // running anything.
      RuntimeHelpers.RunClassConstructor(typeof (PrintDiagram_AnalysisUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditPrint.Units.AuditPrint).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (RePaths.Units.RePaths).TypeHandle);
      // The diagram-analysis unit and its frame unit are set up here, after the print, path and
      // model units. Whatever their setup reads from those units is already in place.
      RuntimeHelpers.RunClassConstructor(typeof (MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvDiagram_AnalysisFrameUnit.Units.MvDiagram_AnalysisFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
      // Graph data, Graphics, AlreVia and Controls come last. Their setup therefore follows every
      // audit, diagram and report-type unit above.
      RuntimeHelpers.RunClassConstructor(typeof (GraphDataCarrierBaseUnit.Units.GraphDataCarrierBaseUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AlreVia.Units.AlreVia).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
      // Runs only after all units above have returned.
      PrintDiagram_AnalysisUnit.Initialize();
    }

    /// <summary>
    /// Empty. A first call from outside triggers the static constructor and the chain above.
    /// </summary>
    public static void Initialize()
    {
    }

    /// <summary>
    /// Names TPrintDiagram_AnalysisHead and TPrintDiagram_Analysis as private field types. Neither
    /// field is assigned here, so both hold null.
    /// </summary>
    private static class UnitTypes
    {
      private static TPrintDiagram_AnalysisHead TPrintDiagram_AnalysisHead;
      private static TPrintDiagram_Analysis TPrintDiagram_Analysis;
    }
  }
}
