/*
 * Holds the shared manager instance and the resource keys of the structured-info data unit, and
 * controls the manager's lifetime. The static constructor first initializes its dependencies in
 * the listed order, from the runtime and data-access units through the XML and zip units. It then
 * hands Finalization, wrapped in a _FinalizeHandler, to the System unit, and only after that calls
 * InitializeUnit. Finalization releases ManagerInstance through FreeAndNil and stores the result
 * back into the field.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
namespace StructuredInfoUnit.Units;
public sealed class StructuredInfoUnit
{
    public const string NjMdbPassword = "<MDB_PASSWORD>";

    /// <summary>
    /// The attribute marks the constant as a resource key. Its value is the unit name and the
    /// identifier joined by a colon, and the keys that follow use the same form.
    /// </summary>
    [TResourceKeyString]
    public const string StdNumberFormat = "StructuredInfoUnit:StdNumberFormat";

    [TResourceKeyString]
    public const string StdDateFormat = "StructuredInfoUnit:StdDateFormat";

    [TResourceKeyString]
    public const string StdBooleanYes = "StructuredInfoUnit:StdBooleanYes";

    [TResourceKeyString]
    public const string StdBooleanNo = "StructuredInfoUnit:StdBooleanNo";

    /// <summary>
    /// Key for the file-not-found message of the reader exception, in the same
    /// unit-colon-identifier form as the format keys above.
    /// </summary>
    [TResourceKeyString]
    public const string SiReaderException_FileNotFound =
        "StructuredInfoUnit:SiReaderException_FileNotFound";

    /// <summary>
    /// Starts null and is released by Finalization. A manager stored here is freed when
    /// Finalization runs, so a reference read from this field must not be used after that point.
    /// </summary>
    internal static TStructuredInfoManager ManagerInstance = null;

    static StructuredInfoUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ADODB).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoMisc.Units.StructuredInfoMisc).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
        // This comes after every dependency has been initialized and before InitializeUnit. It
        // passes Finalization, wrapped in a _FinalizeHandler, to
        // System.__na72c6c8fc57917a5275fac75.
        Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
        InitializeUnit();
    }

    public static void Finalization()
    {
        // FreeAndNil takes a ref object parameter, and a ref argument must match its parameter
        // type exactly. The typed field is therefore copied into an object local first.
        var ManagerInstance1 = (object)ManagerInstance;
        SysUtils.FreeAndNil(ref ManagerInstance1);
        // Writing back keeps the field in step with FreeAndNil: once the local has been cleared to
        // null, the field becomes null too. The as cast also yields null for anything that is not
        // a TStructuredInfoManager.
        ManagerInstance = ManagerInstance1 as TStructuredInfoManager;
    }

    public static void InitializeUnit()
    {
    }

    private static class AUnitRec
    {
        private static TStructuredInfoReader TStructuredInfoReader;
        private static TAccessStructuredInfoReader TAccessStructuredInfoReader;
        private static TXmlStructuredInfoReader TXmlStructuredInfoReader;
        private static TFormatHandler TFormatHandler;
        private static TCyveviaData TCyveviaData;
        private static TBooleanCyveviaData TBooleanCyveviaData;
        private static TDoubleCyveviaData TDoubleCyveviaData;
        private static TStringCyveviaData TStringCyveviaData;
        private static TEMailCyveviaData TEMailCyveviaData;
        private static TAnyUriCyveviaData TAnyUriCyveviaData;
        private static TDateCyveviaData TDateCyveviaData;
        private static TEvalExpressionParameter TEvalExpressionParameter;
        private static TExpressionHandler TExpressionHandler;
        private static TStructuredInfoColumn TStructuredInfoColumn;
        private static TStructuredInfoCell TStructuredInfoCell;
        private static TStructuredInfoRow TStructuredInfoRow;
        private static TStructuredInfo TStructuredInfo;
        private static TEvalExpression TEvalExpression;
        private static TEvalParameter TEvalParameter;
        private static TStructuredInfoManager TStructuredInfoManager;
    }
}
