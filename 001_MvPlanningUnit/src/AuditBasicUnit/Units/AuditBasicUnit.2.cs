using System.Windows.Forms;
using AkReg;
using AuditAppRes.Properties;
using AuditConstAndResource;
using AuditConstUnit.Units;
using AuditStrings.Types;
using AuditStrings.Units;
using AuditSystemUtils.Funcs;
using BaseAppStorageUnit.Units;
using DateType;
using Cyvevia.Security;
using CYVEVIADateUnit.Units;
using CyveviaDialogsUnit.Units;
using CyveviaExchange.Internal.CyveviaExchangePackageImpl;
using CyveviaExchange.Net2.WinformSerializeHelper;
using CyveviaExchange.Net2.WinformSerializeHelper.CyveviaExchangePackageImpl;
using CyveviaGuiAssembly.CyveviaGuiUiAssembly;
using CYVEVIALocalizationAssembly;
using CyveviaSystemTypes.Units;
using CYVEVIAZipFileUnit.Units;
using CYVEVIAZipFileUnit.Utils;
using CyveviaZipFileUtils.Units;
using MPOpenXMLUnit;
using MvUtilsUnit.Units;
using NJConnectionAssembly.NJConnection;
using NJMeddelandeAssembly.Funcs;
using OptionsUnit.Units;
using ReTypes.Units;
using RocketDelphiUnit.Units.Rocket;
using StorageAssembly;

namespace AuditBasicUnit.Units
{
    /// <summary>
    /// All state is static and shared across the process. The flags start false and
    /// FromOldEngagementLetter starts null until assigned.
    /// </summary>
    public sealed class AuditBasicUnit
    {
        public static bool NewPeriode;
        public static bool IfDataInCheckList;
        public static bool Visited70B;
        public static string FromOldEngagementLetter;
        public static bool FNewPeriode;

        public static bool FromConvert;
        public static bool FromYearConvert;
        public static bool FromMall;
        public static bool CheckedForSpecifiedPrint;

        /// <summary>
        /// Runs once, on the first access to any member of this class, so the shared time-format
        /// flag is cleared before any field here is read.
        /// </summary>
        static AuditBasicUnit()
        {
            ResetTimeFormatSettings();
        }

        /// <summary>
        /// Only clears the flag. Calling it again restores the startup state.
        /// </summary>
        public static void ResetTimeFormatSettings()
        {
            TAuditBasic.TimeFormatSettingsInitialized = false;
        }
    }
}
