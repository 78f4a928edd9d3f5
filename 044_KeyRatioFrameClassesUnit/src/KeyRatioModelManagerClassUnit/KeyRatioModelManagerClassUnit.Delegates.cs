/*
 * Declares the delegate signatures for plugging report builders and printers into the key-ratio
 * model manager. Two of them build a print tree, returned as an untyped object, from visual
 * options, a model manager and a report type. Three of them print a report from a data provider,
 * the model manager, an export-methods string, a report behaviour, a print count and a report
 * document. C# checks a delegate's whole signature on binding, so any change here must be matched
 * by every method assigned to it.
 */
using System.Windows.Forms;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using DataProviderInterfaceUnit;

namespace KeyRatioModelManagerClassUnit
{
    /// <summary>
    /// Unlike TGetComparativeValuesPrintTree, this also takes a TAction, so a method written for
    /// one of the two tree delegates cannot be assigned to the other.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("KeyRatioModelManagerClassUnit")]
    public delegate object TGetKeyRatioPrintTree(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioFrameOptions, TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, TAction aAction);
	[Borland.Delphi.TUnitNameAttribute("KeyRatioModelManagerClassUnit")]
	public delegate void TPrintKeyRatioReport(DataProviderInterfaceUnit.IDataProvider DataProvider, TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioFrameOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aExportMethods, CyveviaSystemTypes.TReportBehaviour aReportBehaviour, int aNoOfPrintOuts, object aKeyRatioReportDocument);
	[Borland.Delphi.TUnitNameAttribute("KeyRatioModelManagerClassUnit")]
	public delegate object TGetComparativeValuesPrintTree(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioFrameOptions, TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType);
	[Borland.Delphi.TUnitNameAttribute("KeyRatioModelManagerClassUnit")]
	public delegate void TPrintComparativeReport(DataProviderInterfaceUnit.IDataProvider aDataProvider, TModelManager aModelManager, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aExportMethods, CyveviaSystemTypes.TReportBehaviour aReportBehaviour, int aNoOfPrintOuts, object aKeyRatioReportDocument);
	/// <summary>
	/// This has no visual options or report type parameter, so through this signature a list
	/// report's layout cannot vary with TKeyRatioReportType.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KeyRatioModelManagerClassUnit")]
	public delegate void TPrintComparativeListReport(DataProviderInterfaceUnit.IDataProvider DataProvider, TModelManager aModelManager, string aExportMethods, CyveviaSystemTypes.TReportBehaviour aReportBehaviour, int aNoOfPrintOuts, object aKeyRatioReportDocument);
}
