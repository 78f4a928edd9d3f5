/*
 * Handles a key-ratio print request. For one report type, it first opens an options form, which
 * can change the chosen type or cancel the request. It then passes the request to
 * TKeyRatioReport.Print, unless the behaviour is AddToContainer.
 */
using KeyRatioUtilityClassesUnit;
using DataProviderInterfaceUnit;
using MvModelUnit;
using CyveviaSystemTypes;
using KeyRatioReportsUnit;
using KeyRatioReportOptionFormUnit;
using KeyRatioReportsHelperUnit_NoMonitor_UseFromApp.Units;

namespace KeyRatioReportsHelperUnit_NoMonitor_UseFromApp
{
    public partial class TKeyRatioReportHelper
    {
        // class procedure Print(const DataProvider: IDataProvider; aModelManager: TModelManager;
        //  aKeyRatioVisualOptions: TKeyRatioVisualOptions;
        //  aKeyRatioReportType: TKeyRatioReportType;
        //  aExportMethods: string;
        //  aReportBehaviour: TReportBehaviour = PrintToPrinter;
        //  aNoOfPrintOuts: int = 1;
        //  aKeyRatioReportDocument: TObject = nil);

        [Borland.Delphi.TMethod(4u)]
        public static void Print(MetaTKeyRatioReportHelper Self, IDataProvider DataProvider, TModelManager aModelManager, TKeyRatioVisualOptions aKeyRatioVisualOptions, TKeyRatioReportType aKeyRatioReportType, string aExportMethods, TReportBehaviour aReportBehaviour = TReportBehaviour.PrintToPrinter, int aNoOfPrintOuts = 1, object aKeyRatioReportDocument = null)
        {
            // Any other report type skips the form because of the short-circuit. For
            // TheWholeEnchilada_KeyRatios, the form runs and may rewrite aKeyRatioReportType
            // through ref, and a false return ends the call with nothing printed.
            if (aKeyRatioReportType != TKeyRatioReportType.TheWholeEnchilada_KeyRatios || TKeyRatioReportOptionForm.Execute(aKeyRatioVisualOptions, ref aKeyRatioReportType, true))
            {
                // With AddToContainer, this method makes no further call.
                if (aReportBehaviour != TReportBehaviour.AddToContainer)
                {
                    // The behaviour enum is reduced to one flag that is true only for
                    // ShowReportToUser, so PrintToPrinter passes false.
                    TKeyRatioReport.Print(DataProvider, aModelManager, aKeyRatioVisualOptions, aKeyRatioReportType, aExportMethods, aReportBehaviour == TReportBehaviour.ShowReportToUser, aNoOfPrintOuts);
                }
            }

        }
    }
}
