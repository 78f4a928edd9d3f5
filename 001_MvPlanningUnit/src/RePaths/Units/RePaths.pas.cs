/*
 * Exposes the application's option values through static methods so callers need no options
 * object. Nearly every getter and setter fetches the shared instance from
 * OptionsUnit.TOptions.GetInstance() on each call and forwards its arguments unchanged. What
 * Expand does, where values are stored and any validation therefore live in that class. Two
 * methods differ: GetLongFileNames returns a constant, and GetClosingAccSavePathFromRegistry reads
 * the registry directly. The static constructor first initializes the options, settings, form and
 * storage units, then calls the empty InitializeUnit.
 */
namespace RePaths.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public sealed class RePaths
    {
        /// <summary>
        /// Calling any static method here triggers this constructor first, so OptionsUnit and
        /// OptionFormUnit are initialized before a forwarding method reaches TOptions.
        /// </summary>
        static RePaths()
        {
            Type[] usedUnits =
            {
                typeof(RePaths),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(OptionsUnit.Units.OptionsUnit),
                typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Windows),
                typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
                typeof(Borland.Vcl.Units.Registry),
                typeof(SimpleCheckoutTypesUnit.Units.SimpleCheckoutTypesUnit),
                typeof(AuditStrings.Units.AuditStrings),
                typeof(TigerConnectionUnit.Units.TigerConnectionUnit),
                typeof(AuditAppUnit.Units.AuditAppUnit),
                typeof(OptionFormUnit.Units.OptionFormUnit),
                typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
                typeof(FileStorageUnit.Units.FileStorageUnit)
            };
            foreach (Type usedUnit in usedUnits)
                RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
            InitializeUnit();
        }
        /// <summary>
        /// Each call asks GetInstance again rather than caching the instance, so whatever instance
        /// it returns at call time is the one used.
        /// </summary>
        static public string GetBackupPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetBackupPath(Expand);
        }
        static public string GetBackupPath2(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetBackupPath2(Expand);
        }
        static public string GetBokslutImportPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetBokslutImportPath(Expand);
        }
        static public string GetCompactImportPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetCompactImportPath(Expand);
        }
        /// <summary>
        /// ForceNetworkPath is optional and defaults to false, so GetSavePath(true) forwards (true,
        /// false). This is the only path getter that takes a second flag.
        /// </summary>
        static public string GetSavePath
        (
            bool Expand,
            [DefaultParameterValue(false), Optional] bool ForceNetworkPath
        )
        {
            return OptionsUnit.TOptions.GetInstance().GetSavePath(Expand, ForceNetworkPath);
        }
        static public string GetSIEPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetSIEPath(Expand);
        }
        static public string GetBalanceImportPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetBalanceImportPath(Expand);
        }
        static public string GetTemplatesPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetTemplatesPath(Expand);
        }
        /// <summary>
        /// The getter name is singular while its setter is SetExternalTemplatesPath, and both reach
        /// the same options instance.
        /// </summary>
        static public string GetExternalTemplatePath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetExternalTemplatePath(Expand);
        }
        static public string GetPDFExportPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetPDFExportPath(Expand);
        }
        static public string GetTextImportPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetTextImportPath(Expand);
        }
        static public string GetAttachmentPath(bool Expand)
        {
            return OptionsUnit.TOptions.GetInstance().GetAttachmentPath(Expand);
        }
        /// <summary>
        /// This always returns true without consulting the options instance, so no stored setting
        /// changes the result.
        /// </summary>
        static public bool GetLongFileNames()
        {
            return true;
        }
        /// <summary>
        /// The bool getters from here on take no arguments, and each result comes entirely from the
        /// options instance.
        /// </summary>
        static public bool GetUseKlientRegister()
        {
            return OptionsUnit.TOptions.GetInstance().GetUseKlientRegister();
        }
        static public bool GetUseBackupFile()
        {
            return OptionsUnit.TOptions.GetInstance().GetUseBackupFile();
        }
        static public bool GetChangeFont()
        {
            return OptionsUnit.TOptions.GetInstance().GetChangeFont();
        }
        static public bool GetTreeExpanded()
        {
            return OptionsUnit.TOptions.GetInstance().GetTreeExpanded();
        }
        static public bool GetCheckForUpdatesAtStartUp()
        {
            return OptionsUnit.TOptions.GetInstance().GetCheckForUpdatesAtStartUp();
        }
        static public bool GetIfHelptext()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfHelptext();
        }
        static public bool GetIfGraphs()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfGraphs();
        }
        static public bool GetAccountSpec()
        {
            return OptionsUnit.TOptions.GetInstance().GetAccountSpec();
        }
        static public bool GetIfPageBreaks()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfPageBreaks();
        }
        static public bool GetIfPrintFooter()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfPrintFooter();
        }
        static public bool GetIncludeHelpTextWorkpaper()
        {
            return OptionsUnit.TOptions.GetInstance().GetIncludeHelpTextWorkpaper();
        }
        static public bool GetUseLargeIkon()
        {
            return OptionsUnit.TOptions.GetInstance().GetUseLargeIkon();
        }
        static public bool GetMultYearTransfer()
        {
            return OptionsUnit.TOptions.GetInstance().GetMultYearTransfer();
        }
        static public bool GetMaxTopFrame()
        {
            return OptionsUnit.TOptions.GetInstance().GetMaxTopFrame();
        }
        static public bool GetIfBasisSign()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfBasisSign();
        }
        static public bool GetIfPlanningSign()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfPlanningSign();
        }
        static public bool GetIfProcessSign()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfProcessSign();
        }
        static public bool GetIfConclusionSign()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfConclusionSign();
        }
        static public bool GetIfReference()
        {
            return OptionsUnit.TOptions.GetInstance().GetIfReference();
        }
        /// <summary>
        /// ConvType selects which year-conversion task flag to read, and SetYearConvTask below
        /// takes the same ConvType argument together with the new value.
        /// </summary>
        static public bool GetYearConvTask(OptionsUnit.TConvType ConvType)
        {
            return OptionsUnit.TOptions.GetInstance().GetYearConvTask(ConvType);
        }
        static public void SetYearConvTask(OptionsUnit.TConvType ConvType, bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetYearConvTask(ConvType, CheckBox);
        }
        /// <summary>
        /// The setters from here on forward their value unchanged. The [In] marking on string
        /// parameters only matters for interop marshaling and does not alter these managed calls.
        /// </summary>
        static public void SetBackupPath([In] string ABackupPath)
        {
            OptionsUnit.TOptions.GetInstance().SetBackupPath(ABackupPath);
        }
        static public void SetBackupPath2([In] string ABackupPath)
        {
            OptionsUnit.TOptions.GetInstance().SetBackupPath2(ABackupPath);
        }
        static public void SetBokslutImportPath([In] string ABokslutImportPath)
        {
            OptionsUnit.TOptions.GetInstance().SetBokslutImportPath(ABokslutImportPath);
        }
        static public void SetCompactImportPath([In] string ACompactImportPath)
        {
            OptionsUnit.TOptions.GetInstance().SetCompactImportPath(ACompactImportPath);
        }
        static public void SetSavePath([In] string ASavePath)
        {
            OptionsUnit.TOptions.GetInstance().SetSavePath(ASavePath);
        }
        static public void SetSIEPath([In] string ASIEPath)
        {
            OptionsUnit.TOptions.GetInstance().SetSIEPath(ASIEPath);
        }
        static public void SetTemplatesPath([In] string ATemplatesPath)
        {
            OptionsUnit.TOptions.GetInstance().SetTemplatesPath(ATemplatesPath);
        }
        static public void SetExternalTemplatesPath([In] string ATemplatesPath)
        {
            OptionsUnit.TOptions.GetInstance().SetExternalTemplatesPath(ATemplatesPath);
        }
        static public void SetPDFExportPath([In] string aPDFExportPath)
        {
            OptionsUnit.TOptions.GetInstance().SetPDFExportPath(aPDFExportPath);
        }
        static public void SetTextImportPath([In] string TextImportPath)
        {
            OptionsUnit.TOptions.GetInstance().SetTextImportPath(TextImportPath);
        }
        static public void SetAttachmentPath([In] string AttachmentPath)
        {
            OptionsUnit.TOptions.GetInstance().SetAttachmentPath(AttachmentPath);
        }
        /// <summary>
        /// Checkbox, CheckBox and Value are only parameter names, and each of these setters passes
        /// its bool straight through.
        /// </summary>
        static public void SetUseKlientRegister(bool Checkbox)
        {
            OptionsUnit.TOptions.GetInstance().SetUseKlientRegister(Checkbox);
        }
        static public void SetUseBackupFile(bool Checkbox)
        {
            OptionsUnit.TOptions.GetInstance().SetUseBackupFile(Checkbox);
        }
        static public void SetChangeFont(bool Checkbox)
        {
            OptionsUnit.TOptions.GetInstance().SetChangeFont(Checkbox);
        }
        static public void SetTreeExpanded(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetTreeExpanded(CheckBox);
        }
        static public void SetCheckForUpdatesAtStartUp(bool Value)
        {
            OptionsUnit.TOptions.GetInstance().SetCheckForUpdatesAtStartUp(Value);
        }
        static public void SetIfHelpText(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetIfHelpText(CheckBox);
        }
        static public void SetIfGraphs(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetIfGraphs(CheckBox);
        }
        static public void SetAccountSpec(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetAccountSpec(CheckBox);
        }
        static public void SetIfPageBreaks(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetIfPageBreaks(CheckBox);
        }
        static public void SetIfPrintFooter(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetIfPrintFooter(CheckBox);
        }
        static public void SetIncludeHelpTextWorkpaper(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetIncludeHelpTextWorkpaper(CheckBox);
        }
        static public void SetUseLargeIkon(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetUseLargeIkon(CheckBox);
        }
        static public void SetMaxTopFrame(bool Value)
        {
            OptionsUnit.TOptions.GetInstance().SetMaxTopFrame(Value);
        }
        static public void SetMultYearTransfer(bool CheckBox)
        {
            OptionsUnit.TOptions.GetInstance().SetMultYearTransfer(CheckBox);
        }
        /// <summary>
        /// Reads the Save value from a per-user Bokslut Paths key under HKEY_CURRENT_USER, falling
        /// back to the SingleUser Paths key. It returns an empty string when neither yields a
        /// value.
        /// </summary>
        static public string GetClosingAccSavePathFromRegistry()
        {
            // Result starts empty, so an unopenable key leaves it empty, and the fallback test
            // below treats that as not found.
            string Result = "";
            // The global user name becomes one level of the key path. For a user name X, the key
            // read is the Bokslut key followed by X and then Paths.
            string xUserName = CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName;
            Borland.Vcl.TRegistry xRegistry = new Borland.Vcl.TRegistry();
            // The root is set before any key is opened, so both relative paths below resolve under
            // the current user's hive.
            xRegistry.RootKey = Borland.Vcl.Units.Windows.HKEY_CURRENT_USER;
            try
            {
                // OpenKeyReadOnly returns false when the key cannot be opened, which leaves Result
                // empty and leads to the shared key.
                if (xRegistry.OpenKeyReadOnly("Software\\Renbenor Juridik\\Bokslut\\" + xUserName + "\\Paths"))
                    Result = xRegistry.ReadString("Save");

                // This also covers a key that opens but whose Save value reads as empty, so an
                // empty per-user value never hides the SingleUser one.
                if (string.IsNullOrEmpty(Result))
                {
                    // Closing the per-user key first makes the next relative path resolve from the
                    // root key rather than from inside the open key.
                    xRegistry.CloseKey();
                    if (xRegistry.OpenKeyReadOnly("Software\\Renbenor Juridik\\Bokslut\\SingleUser\\Paths"))
                        Result = xRegistry.ReadString("Save");
                }
            }
            finally
            {
                // This runs whether or not a read throws, releasing the registry object and any
                // key still open. Result is returned only on normal completion.
                xRegistry.Free();
            }
            return Result;
        }
        /// <summary>
        /// InitializeUnit is empty. The static constructor calls it last, after every dependency
        /// unit is initialized, so setup added here can rely on them.
        /// </summary>
        static public void InitializeUnit()
        {
        }
    }
}
