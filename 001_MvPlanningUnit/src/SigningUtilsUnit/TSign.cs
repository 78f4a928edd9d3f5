/*
 * Writes a signum and date into the stored data of several audit form models. SetSignumAndDate
 * fills dialog options with every group ticked, the given signum and today's date. It passes the
 * edited options on only when the dialog returns true. SetSignumAndDateInActiveAuditStorageUnit
 * then parses the date, upper-cases the signum and calls SetSignAndDate for the ticked groups in
 * the active storage unit, with the planning and work-paper groups going through the two internal
 * helpers. The signum and date travel as length-prefixed byte buffers, converted by the two
 * private helpers at the end.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl.Units;
using Math = System.Math; // Borland.Vcl.Units.Math, imported above, has the same name

namespace SigningUtilsUnit
{
    [TUnitName("SigningUtilsUnit")]
    public partial class TSign
    {
        /// <summary>
        /// Parses Date through TDateRules, then writes the same signum and date factor under
        /// /root/years[1]/ for ten planning models in turn, each with an empty position. If one
        /// call throws, the later models are skipped, but SignDate is still freed.
        /// </summary>
        internal static void PlaneringSetSignumAndDate(TClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Signum, string Position, string Date)
        {
            var SignDate = new CYVEVIADateUnit.TCyveviaDate();
            try
            {
                CYVEVIADateUnit.TDateRules.GetInstance().GetDate(SignDate, Date, "");
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvRiskAnalysisPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvEvalOfInternalControlPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvEvalEmphasisAndMethodPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvInstructionsPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvBudgetPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvSummaryPlanningModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
                MvPlanningUnit.TMvPlanningModel.SetSignAndDate(MvPlanningUnit.TMvPreparationMeetingModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, "", SignDate.DelphiDateFactor);
            }
            finally
            {
                SignDate.Free();
            }
        }

        /// <summary>
        /// Unlike the planning helper, this one parses the date with FromString and passes
        /// aPosition through. Its parameters come in the order date then position, the reverse of
        /// PlaneringSetSignumAndDate.
        /// </summary>
        internal static void ReviewSetSignumAndDate(TClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Signum, string Date, string aPosition)
        {
            var SignDate = new CYVEVIADateUnit.TCyveviaDate();
            try
            {
                SignDate.FromString(Date);
                MvWorkPaperUnit.TMvWorkPaperModel.SetSignAndDate(MvWorkPaperUnit.TMvWorkPaperModel.Meta.Instance, AppStorageUnit, "/root/years[1]/", Signum, aPosition, SignDate.DelphiDateFactor);
            }
            finally
            {
                SignDate.Free();
            }
        }

        public static void SetSignumAndDate(TClass Self, string Sign)
        {
            UpdateSignAndDateFormUnit.TUpdateSignAndDateOptions Options = default(UpdateSignAndDateFormUnit.TUpdateSignAndDateOptions);
            // Initialises the record before its fields are set. All six flags below are turned on,
            // so the dialog opens with every group ticked.
            Options.__Initialize__();

            Options.IndependentAnalyze = true;
            Options.CompanyDescription = true;
            Options.RoutineDescription = true;
            Options.BookkeepingRoutines = true;
            Options.AuditPlanning = true;
            Options.OtherForms = true;
            // Both buffers hold at most 100 bytes of text, so a longer signum keeps only its first
            // 100 bytes.
            StringToShortString(ref Options.Signum, Sign, 100);
            StringToShortString(ref Options.Date, AuditUtilsUnit.TAuditUtils.CurrentDateToRule(AuditUtilsUnit.TAuditUtils.Meta.Instance, 2), 100);
            // Options goes by reference, so changes made in the dialog reach the apply step; a
            // false result leaves all stored data unchanged.
            if (UpdateSignAndDateFormUnit.TUpdateSignAndDateForm.ShowDlg(UpdateSignAndDateFormUnit.TUpdateSignAndDateForm.Meta.Instance, ref Options))
                SetSignumAndDateInActiveAuditStorageUnit(Self, ref Options);
        }

        public static void SetSignumAndDateInActiveAuditStorageUnit(TClass Self, ref UpdateSignAndDateFormUnit.TUpdateSignAndDateOptions Options)
        {
            // Works on whichever storage unit is active at the time of the call.
            AuditStorageUnit.TAuditStorageUnit ActiveStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
            var SignDate = new CYVEVIADateUnit.TCyveviaDate();
            try
            {
                // SignDate is used only by the three description models below. The planning and
                // work-paper helpers receive the date string and parse it again themselves.
                CYVEVIADateUnit.TDateRules.GetInstance().GetDate(SignDate, ShortStringToString(Options.Date), "");
                // Upper-cases the signum inside Options itself, so the caller's record also holds
                // the upper-cased value afterwards.
                StringToShortString(ref Options.Signum, SysUtils.AnsiUpperCase(ShortStringToString(Options.Signum)), 100);
                if (Options.IndependentAnalyze)
                    MvDescriptionListUnit.TMvDescriptionListModel.SetSignAndDate(MvDescriptionListUnit.TMvDescriptionListModel.Meta.Instance, ActiveStorageUnit, "/root/years[1]/", ShortStringToString(Options.Signum), "", SignDate.DelphiDateFactor);
                if (Options.CompanyDescription)
                    MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.SetSignAndDate(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.Meta.Instance, ActiveStorageUnit, "/root/years[1]/", ShortStringToString(Options.Signum), "", SignDate.DelphiDateFactor);
                if (Options.RoutineDescription)
                    MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.SetSignAndDate(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.Meta.Instance, ActiveStorageUnit, "/root/years[1]/", ShortStringToString(Options.Signum), "", SignDate.DelphiDateFactor);
                // The two helpers take the date and the empty position in different argument
                // slots: the planning helper takes position before date, and the work-paper helper
                // takes date before position.
                if (Options.AuditPlanning)
                    PlaneringSetSignumAndDate(Self, ActiveStorageUnit, ShortStringToString(Options.Signum), "", ShortStringToString(Options.Date));
                if (Options.OtherForms)
                    ReviewSetSignumAndDate(Self, ActiveStorageUnit, ShortStringToString(Options.Signum), ShortStringToString(Options.Date), "");
            }
            finally
            {
                SignDate.Free();
            }
        }

        /// <summary>
        /// Builds a Pascal-style short string, with the length in byte 0 and the text bytes after
        /// it. The buffer is always MaxLength + 1 bytes, with zeros after the text. For example,
        /// "abc" with MaxLength 100 gives a 101-byte array starting 3, 'a', 'b', 'c'. The length is
        /// also capped at 255 so it fits in one byte, and a null Value gives length 0.
        /// </summary>
        private static void StringToShortString(ref byte[] Dest, string Value, int MaxLength)
        {
            // With Encoding.Default the byte count can differ from the character count, and the
            // cap counts bytes.
            byte[] Bytes = Encoding.Default.GetBytes(Value ?? "");
            int Length = Math.Min(Math.Min(Bytes.Length, MaxLength), 255);
            byte[] Result = new byte[MaxLength + 1];
            Result[0] = (byte)Length;
            Array.Copy(Bytes, 0, Result, 1, Length);
            Dest = Result;
        }

        private static string ShortStringToString(byte[] Value)
        {
            // Null or empty input gives an empty string.
            if (Value == null || Value.Length == 0)
                return "";
            // Caps the length byte by the bytes actually present. For example, [5, 'a', 'b'] gives
            // min(5, 2) = 2 and returns "ab".
            int Length = Math.Min(Value[0], Value.Length - 1);
            return Encoding.Default.GetString(Value, 1, Length);
        }

        // TObject
        public void Free() { TObjectHelper.Free(this); }

        public TClass ClassType() { return TObjectHelper.ClassType(this); }

        public static string ClassName(TClass Self) { return TObjectHelper.ClassName(Self); }

        public static bool ClassNameIs(TClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        public static TClass ClassParent(TClass Self) { return TObjectHelper.ClassParent(Self); }

        public static Type ClassInfo(TClass Self) { return TObjectHelper.ClassInfo(Self); }

        public static bool InheritsFrom(TClass Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        /// <summary>
        /// Forces the unit's class constructor to run before TSign is first used.
        /// </summary>
        static TSign()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SigningUtilsUnit.Units.SigningUtilsUnit).TypeHandle);
        }

        public TSign()
        {
        }
    }
}
