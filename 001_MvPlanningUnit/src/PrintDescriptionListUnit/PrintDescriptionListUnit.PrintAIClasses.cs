/*
 * Seven printout classes each print the body of one form into a TAuditMvPrintout. Each one loads a
 * list of caption lines from its own AI_*.txt file. It then prints its sections in a fixed order:
 * an optional top list, the section's own values, the description memo, and the bottom list. Each
 * section takes its caption from a fixed index in the loaded list. Field values come from the
 * report's storage ModelManager, at BasicAddress plus "/" plus a field key. Each PrintBodyContent
 * override forwards to the static PrintBodyContentToReport with MetaClass.Instance, and the form
 * item's attachment list is printed last.
 */
using PrintDescriptionListUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using SelvoLia;
using MvModelUnit;
using MvNavigationTreeUnit;
using ExtentEndlessFrameUnit;
using AuditStorageUnit;
using ReportTypesUnit;
using Borland.Vcl;
using AuditPrint;
using Borland.Vcl.Units;

namespace PrintDescriptionListUnit
{
    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_VestedInterest : TPrintAI_Base
    {
        /// <summary>
        /// Caption layout: index 0 heads the checklist grid, the top list starts at 1, index 5
        /// heads the memo, and the bottom list starts at 6. Editing AI_VestedInterest.txt shifts
        /// these sections unless the indices here change with it.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            // The caption list is owned by this method and released in the finally block.
            TStringList _ = new TStringList();
            
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_VestedInterest.txt");

                // The grid comes from the endless frame through the report's storage unit. When no
                // grid is returned, the checklist is skipped and the rest of the body still
                // prints.
                TGridMd Grid = TExtentEndlessFrame.GetExtentGrid(TExtentEndlessFrame.hi.boo, Report.AppStorageUnit);
                
                // Both a first caption line and a grid are needed before caption 0 can be printed.
                if (_.Count > 0 && Grid != null)
                {
                    TColMd Descr = (TColMd)Grid.GetModelWithAddress("labeltext-edit");
                    TColMd ChkBox = (TColMd)Grid.GetModelWithAddress("chkbox");
                    // Prints caption 0 with the grid's description column and checkbox column,
                    // over every row the grid reports.
                    Report.PrintCheckListGridWithDots(_.get_Strings(0), Descr, ChkBox, Grid.RowCount());
                }

                // The top list is given start index 1, the slot after the grid caption.
                PrintTopListEndless(Self, BasicAddress, _, 1, Report);
                
                // The model at this address must be a TStrMd, otherwise the cast throws an
                // InvalidCastException.
                string Arial010 = ((TStrMd)(((TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo"))).Value;

                // Count > 5 means caption 5 exists. An empty memo text suppresses the caption as
                // well.
                if (_.Count > 5 && !string.IsNullOrEmpty(Arial010)) 
                    Report.PrintMemo(_.get_Strings(5), Arial010);
                
                // The bottom list starts at index 6, right after the memo caption.
                PrintBottomListEndless(Self, BasicAddress, _, 6, Report);

            }
            finally
            {
                // Runs even if printing throws, so the list is always released.
                _.Free();
            }
            
            // This sits outside the try block, so attachments are printed only if the body printed
            // without an exception.
            Report.PrintAttachmentList(MvFormItemMd);
        }

        /// <summary>
        /// The instance entry point; all the work is done in the static method.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        /// <summary>
        /// Forces the unit class's static constructor to run before this class is used.
        /// </summary>
        static TPrintAI_VestedInterest() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        /// <summary>
        /// Passes every argument unchanged to TPrintAI_Base.
        /// </summary>
        public TPrintAI_VestedInterest(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }

    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_InternalScrutiny : TPrintAI_Base
    {
        /// <summary>
        /// Caption layout: the top list starts at 0, captions 6 and 7 prefix the two amounts,
        /// caption 8 heads the memo, and the bottom list starts at 9.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList _ = new TStringList();
            TAuditStorageUnit AppStorage;
            // Both strings start as null.
            string UjStr = default, TmpUjStr = default;
            
            try
            {
                AppStorage = (TAuditStorageUnit)Report.AppStorageUnit;

                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_InternalScrutiny.txt");

                PrintTopListEndless(Self, BasicAddress, _, 0, Report);

                // The audit-related amount is stored as an integer model.
                int CountAmount = ((TIntMd)(AppStorage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "auditrelated_intedit"))).Value;
                // Formats the amount as currency with 0 decimal places, so 12500 prints as a whole
                // currency amount using the current locale's currency format.
                string ValueStr = Borland.Vcl.Units.SysUtils.FloatToStrF(CountAmount, TFloatFormat.ffCurrency, 8, 0);
                
                // A zero amount prints neither the line nor its row break.
                if (CountAmount != 0)
                {
                    // Caption 6 and the formatted amount are printed as one left-aligned Arial 10
                    // line. The row break below is issued even when caption 6 is missing.
                    if (_.Count > 6) Report.TextPrint(_.get_Strings(6) + ValueStr, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afArial010), ReportTypesUnit.TTabAlignment.taLeft);
                    Report.NewRow(TRowSpacing.rsNormal);
                    TmpUjStr = UjStr;
                }

                // The non-audit amount reuses CountAmount and ValueStr and follows the same zero
                // rule as the first amount.
                CountAmount = ((TIntMd)(AppStorage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "nonaudit_intedit"))).Value;
                ValueStr = Borland.Vcl.Units.SysUtils.FloatToStrF(CountAmount, TFloatFormat.ffCurrency, 8, 0);

                if (CountAmount != 0)
                {
                    if (_.Count > 7) Report.TextPrint(_.get_Strings(7) + ValueStr, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afArial010), ReportTypesUnit.TTabAlignment.taLeft);
                    // Half row spacing follows this amount, while normal spacing follows the first
                    // one.
                    Report.NewRow(TRowSpacing.rsHalf, 23, null);
                    TmpUjStr = UjStr;
                }

                string Arial010 = ((TStrMd)(AppStorage.ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo"))).Value;

                UjStr = Arial010;

                // The memo block prints only when the text is non-empty and differs from TmpUjStr.
                if (!string.IsNullOrEmpty(UjStr) && (UjStr ?? "") != (TmpUjStr ?? ""))
                {
                    if (_.Count > 8 && !string.IsNullOrEmpty(Arial010)) Report.PrintMemo(_.get_Strings(8), Arial010);
                    Report.NewRow(TRowSpacing.rsHalf, 23, null);
                }

                // The bottom list starts at index 9, after the memo caption.
                PrintBottomListEndless(Self, BasicAddress, _, 9, Report);

            }
            finally
            {
                _.Free();
            }
            
            // Attachments are printed only when the body completed without an exception.
            Report.PrintAttachmentList(MvFormItemMd);
        }

        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        static TPrintAI_InternalScrutiny() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        public TPrintAI_InternalScrutiny(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }

    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_PartnerStanding : TPrintAI_Base
    {
        /// <summary>
        /// Caption layout: the top list starts at 0, caption 2 heads the memo, and the bottom list
        /// starts at 3.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList _ = new TStringList();
            
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_PartnerStanding.txt");

                PrintTopListEndless(Self, BasicAddress, _, 0, Report);
                
                string Arial010 = ((TStrMd)((TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo")).Value;

                // Count > 2 requires at least three caption lines. An empty memo skips both the
                // caption and the text.
                if (_.Count > 2 && !string.IsNullOrEmpty(Arial010)) 
                    Report.PrintMemo(_.get_Strings(2), Arial010);
                
                // The bottom list starts at index 3, after the memo caption.
                PrintBottomListEndless(Self, BasicAddress, _, 3, Report);

            }
            finally
            {
                _.Free();
            }
            
            // Attachments follow the body only if no exception escaped the try block.
            Report.PrintAttachmentList(MvFormItemMd);
        }

        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        static TPrintAI_PartnerStanding() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        public TPrintAI_PartnerStanding(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }

    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_Friendship : TPrintAI_Base
    {
        /// <summary>
        /// There is no top list here. Caption 0 heads the memo and the bottom list starts at 1.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList _ = new TStringList();
            
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_Friendship.txt");

                string Arial010 = ((TStrMd)(((TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo"))).Value;

                // A file with no lines, or an empty memo, skips the memo caption and text.
                if (_.Count > 0 && !string.IsNullOrEmpty(Arial010))
                    Report.PrintMemo(_.get_Strings(0), Arial010);
                
                // The bottom list is still called even when the memo was skipped.
                PrintBottomListEndless(Self, BasicAddress, _, 1, Report);

            }
            finally
            {
                _.Free();
            }
            
            Report.PrintAttachmentList(MvFormItemMd);
        }

        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        static TPrintAI_Friendship() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        public TPrintAI_Friendship(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }

    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_Fright : TPrintAI_Base
    {
        /// <summary>
        /// Uses the same layout as TPrintAI_Friendship, reading AI_Fright.txt: caption 0 heads the
        /// memo and the bottom list starts at 1.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList _ = new TStringList();
            
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_Fright.txt");

                string Arial010 = ((TStrMd)(((TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo"))).Value;

                if (_.Count > 0 && !string.IsNullOrEmpty(Arial010)) 
                    Report.PrintMemo(_.get_Strings(0), Arial010);
                
                PrintBottomListEndless(Self, BasicAddress, _, 1, Report);

            }
            finally
            {
                _.Free();
            }
            
            Report.PrintAttachmentList(MvFormItemMd);
        }

        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        static TPrintAI_Fright() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        public TPrintAI_Fright(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }

    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_SelfInterest : TPrintAI_Base
    {
        /// <summary>
        /// Uses the same layout as TPrintAI_Friendship, reading AI_SelfInterest.txt: caption 0
        /// heads the memo and the bottom list starts at 1.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList _ = new TStringList();
            
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_SelfInterest.txt");

                string Arial010 = ((TStrMd)(((TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo"))).Value;

                if (_.Count > 0 && !string.IsNullOrEmpty(Arial010)) 
                    Report.PrintMemo(_.get_Strings(0), Arial010);
                
                PrintBottomListEndless(Self, BasicAddress, _, 1, Report);

            }
            finally
            {
                _.Free();
            }
            
            Report.PrintAttachmentList(MvFormItemMd);
        }

        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        static TPrintAI_SelfInterest() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        public TPrintAI_SelfInterest(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }

    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_Other : TPrintAI_Base
    {
        /// <summary>
        /// Uses the same layout as TPrintAI_Friendship, reading AI_Other.txt: caption 0 heads the
        /// memo and the bottom list starts at 1.
        /// </summary>
        [TMethod(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList _ = new TStringList();
            
            try
            {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(_, "AI_Other.txt");

                string Arial010 = ((TStrMd)(((TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo"))).Value;

                if (_.Count > 0 && !string.IsNullOrEmpty(Arial010)) 
                    Report.PrintMemo(_.get_Strings(0), Arial010);
                
                PrintBottomListEndless(Self, BasicAddress, _, 1, Report);

            }
            finally
            {
                _.Free();
            }
            
            // Attachments are printed last, outside the try block.
            Report.PrintAttachmentList(MvFormItemMd);
        }

        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);

        static TPrintAI_Other() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);

        public TPrintAI_Other(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }
    }
}
