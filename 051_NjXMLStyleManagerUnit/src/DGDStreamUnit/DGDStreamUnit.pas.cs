/*
 * Declares callback delegate types for getting a data provider with a language code, external
 * group settings by address, import group settings by file name and a template DGD file, plus a
 * unit-level struct holding one TStrings list.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DocumentGeneratorTypes;
using DataProviderInterfaceUnit;

namespace DGDStreamUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamUnitGlobals
    {
        public TStrings StrList;
    }

    [TUnitName("DGDStreamUnit")]
    public delegate void TGetDataProviderEvent(IDataProvider DataProvider, uint Language);
    [TUnitName("DGDStreamUnit")]
    public delegate IExternalGroupSettings TOnGetExternalGroupSettings(string Address);
    [TUnitName("DGDStreamUnit")]
    public delegate IImportGroupSettings TOnGetImportGroupSettings(string FileName);
    [TUnitName("DGDStreamUnit")]
    public delegate string TOnGetTemplateDgdFile(ref bool DeleteDgdFile);
    [TUnitName("DGDStreamUnit")]
    public delegate bool TOnHasTemplateDgdFile();
}
