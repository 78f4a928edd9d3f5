/*
 * Holds program-wide static flags and, the first time this class is used, clears the
 * time-format-initialized flag on TAuditBasic.
 */
using System.Windows.Forms;
using AuditAppRes.Properties;
using AuditConstUnit.Units;
using AuditStrings.Units;
using CYVEVIADateUnit.Units;
using CyveviaSystemTypes.Units;
using CYVEVIAZipFileUnit.Units;

namespace AuditBasicUnit.Units
{
    public sealed partial class AuditBasicUnit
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
        /// Runs once, before the first access to any static member, so the flag is already cleared
        /// when these fields are first read.
        /// </summary>
        static AuditBasicUnit()
        {
            ResetTimeFormatSettings();
        }

        /// <summary>
        /// Can be called again later to clear the flag once more.
        /// </summary>
        public static void ResetTimeFormatSettings()
        {
            TAuditBasic.TimeFormatSettingsInitialized = false;
        }
    }
}
