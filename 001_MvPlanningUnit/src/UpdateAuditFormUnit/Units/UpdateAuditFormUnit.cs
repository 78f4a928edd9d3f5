using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvAuditStepModelsUnit.Units;
using MvModelUnit.Units;
using MvUtilsUnit.Units;
using MvNavigationTreeUnit.Units;
using AuditConstUnit.Units;
using CYVEVIAModelUnit.Units;
using StdDialogUnit.Units;
using TemplatesUnit.Units;
using TemplateGuideFormUnit.Units;
using CYVEVIAZipFileUnit.Units;
using CYVEVIAMessagesUnit.Units;
using CompDataUnit.Units;
using MvAuditStep_NO_Unit.Units;
using MvAuditStep_Swe_Unit.Units;
using MvMemoEditFormUnit.Units;
using ReTypes.Units;
using BaseAppStorageUnit.Units;
using AuditAppRes.Properties;
using AuditStorageUnit.Units;
using AuditAppUnit.Units;
using AuditStrings.Units;
using BasicXmlUnit.Units;
using ColorStyleUnit.Units;
using RePaths.Units;
using CyveviaSystemTypes.Units;
using AuditMessageDlg.Units;
using LogNetUnit.Units;
using AccountUnit.Units;
using RiskFrameUnit.Units;
using MvRoutineDescriptionUnit.Units;
using MvCompanyDescriptionUnit.Units;
using CYVEVIADateUnit.Units;
using CountryAppSpecificBaseUnit.Units;
using MainFormInterface.Units;

namespace UpdateAuditFormUnit.Units
{
    public sealed class UpdateAuditFormUnit
    {
        /// <summary>
        /// These static ints are not readonly and start at 0. Any code that reads them before they
        /// are assigned sees zero margins and a zero tab position.
        /// </summary>
        public static int cRevMalVerticalMargin;
        public static int cRevMalLeftMargin;
        public static int cRevMalRightMargin;
        public static int cAtgNrTabPos;
        public static int cTextLeftMargin;
        public static int cTextRightMargin;
        public static int cBottomAtgMargin;
        public static int cMarkRightMargin;
        /// <summary>
        /// Exact number of millimetres in one inch; for example, 10 mm is 10 / 25.4 ≈ 0.394 in.
        /// </summary>
        public const double MmPerInch = 25.4;
        /// <summary>
        /// Each ? matches exactly one character, so ABMASTER.xtg matches, while MASTER.xtg and
        /// ABCMASTER.xtg do not.
        /// </summary>
        public const string cFileMask_MASTER = "??MASTER.xtg";
    }
}
