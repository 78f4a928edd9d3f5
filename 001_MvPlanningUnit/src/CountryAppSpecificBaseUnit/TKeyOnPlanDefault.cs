using DataProviderInterfaceUnit;
using MvModelUnit;
using ReportTypesUnit;
using CountryAppSpecificBaseUnit.Units;

namespace CountryAppSpecificBaseUnit
{
    // type TKeyOnPlanDefault = record
    //  Percent1: string;
    //  Percent2: string;
    //  Percent3: string;
    //  Percent4: string;
    //  Percent5: string;
    //  PercentWO: string;
    // end;

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    public struct TKeyOnPlanDefault
    {
        public string Percent1;
        public string Percent2;
        public string Percent3;
        public string Percent4;
        public string Percent5;
        public string PercentWO;
    }
}
