/*
 * Declares the callback delegate types of the model manager settings. They cover interface
 * detection, model creation and deletion, data provider, root id, external and import group
 * settings, template lookup, write permission, and pre- and post-compile events. Most of them take
 * the TDocumentGeneratorModel concerned as their first argument.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DocumentGeneratorTypes;
using DataProviderInterfaceUnit;
using DocumentGeneratorModelUnit;
using JavaInterfaceTypesUnit;

namespace DocumentGeneratorModelManagerSettingsUnit
{
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate void TGetInterfacesUsed(TDocumentGeneratorModel aModel, ref TInterfacesUsed aInterfacesUsed);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate void TOnDgdModelCreated(TDocumentGeneratorModel aModel);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate void TOnDgdModelDeleted(int StorageUnitId, int Identifier);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate void TOnGetDataProvider(TDocumentGeneratorModel aModel, IDataProvider DataProvider);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate int TOnGetDelfRootId(TDocumentGeneratorModel aModel);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate IExternalGroupSettings TOnGetExternalGroupSettings(TDocumentGeneratorModel aModel, string Address);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate IImportGroupSettings TOnGetImportGroupSettings(TDocumentGeneratorModel aModel, string FileName);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate string TOnGetTemplateDgdFile(TDocumentGeneratorModel aModel, ref bool DeleteDgdFile);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate string TOnGetTemplatePaths();
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate bool TOnHasTemplateDgdFile(TDocumentGeneratorModel aModel);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate bool TOnOkToWriteDgdModel(TDocumentGeneratorModel aModel);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate void TPostCompileEvent(TDocumentGeneratorModel aModel, string EventName);
    [TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
    public delegate void TPreCompileEvent(TDocumentGeneratorModel aModel, string EventName);
}
