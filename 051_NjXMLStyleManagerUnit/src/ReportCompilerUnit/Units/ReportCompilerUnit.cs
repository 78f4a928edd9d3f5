/*
 * Owns one static TWpDataList for the whole process. Initialization creates the list and sets the
 * static TWpDataList.FCurrId to 0, and Finalization releases the list through FreeAndNil.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit.Units;
using JavaInterfaceTypesUnit.Units;

namespace ReportCompilerUnit.Units
{
    public sealed class ReportCompilerUnit
    {
        internal static TWpDataList WpDataList;

        static ReportCompilerUnit()
        {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            Initialization();
        }

        public static void Finalization()
        {
            // FreeAndNil takes a ref object, so the field is copied into an object local, freed
            // through that local, and cast back; the nil that FreeAndNil leaves stays null through
            // the as cast.
            object temp01 = WpDataList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp01);
            WpDataList = temp01 as TWpDataList;
        }

        public static void Initialization()
        {
            WpDataList = new TWpDataList();
            TWpDataList.FCurrId = 0;
        }

        private static class GenericInstanceProxies
        {
            private static TReportCompilerAPI_Net TReportCompilerAPI_Net;
        }
    }
}
