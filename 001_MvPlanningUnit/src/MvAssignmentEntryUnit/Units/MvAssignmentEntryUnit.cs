/*
 * Defines string constants that name parts of an assignment entry data model: short element names
 * for edit fields, memos, combos, checkboxes, endless grids and fee values, and full XPath-style
 * addresses under the first years entry's fundamentaldata node. The class holds no state or
 * methods.
 */
using Borland.Vcl;
using System.Windows.Forms;
using Borland.Delphi;

namespace MvAssignmentEntryUnit.Units
{
    /// <summary>
    /// All members are compile-time constants, so their values are copied into the code that uses
    /// them, and changing one means rebuilding those callers too.
    /// </summary>
    public sealed class MvAssignmentEntryUnit
    {
        public const string cAssignmentEntryModel = "AssignmentEntry";
        public const string CDescriptiontext_memo = "descriptiontext-memo";
        public const string CAssignment_staff_model_endless = "assignmentstaff-model-endless";
        public const string CGuid_edit = "guid";
        public const string CFirst_name_edit = "first-name-edit";
        public const string CSurname_edit = "surname-edit";
        public const string CInitials_edit = "initials-edit";
        public const string CPerscode_edit = "perscode-edit";
        public const string CValue_position_strcombo = "value-position-strcombo";
        public const string CEmployeeno_edit = "employeno-edit";
        public const string CMno_edit = "mneno-edit";
        public const string CPassword = "password";
        public const string CTariff_floatedit = "tariff-floatedit";
        public const string CMultiUser_chkbox = "multiuser-chkbox";
        public const string CLockSignedNodes_chkbox = "LockSignedNodes";
        public const string CElected_For_Mandate_Period_Start_Date = "elected-start-date";
        public const string CElected_For_Mandate_Period_End_Date = "elected-end-date";
        public const string COther_services_endless = "other-services-endless";
        public const string CLabeltext_edit = "labeltext-edit";
        public const string CChkbox = "chkbox";
        public const string cAudit_fees = "audit-fees";
        public const string cFee_for_other_tasks = "fee-for-other-tasks";
        public const string cFee_in_total = "fee-in-total";

        /// <summary>
        /// This value matches CFullAssignMentEntryModel exactly, so editing one without the other
        /// makes the two addresses disagree.
        /// </summary>
        public const string cFull_AssignmentEntryModel_address = "/root/years[1]/fundamentaldata/AssignmentEntry";
        public const string COtherServicesAnnotationsText = "other-services-annotationstext-memo";

        /// <summary>
        /// This is cFull_AssignmentEntryModel_address followed by "/" and
        /// CAssignment_staff_model_endless, and it must be kept in step with both.
        /// </summary>
        public const string CFull_Assignment_staff_model_endless_address =
          "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless";

        public const string CFullBudgetEndless_address =
          "/root/years[1]/fundamentaldata/AssignmentEntry/budget-grid";

        public const string CFullAssignMentEntryModel =
          "/root/years[1]/fundamentaldata/AssignmentEntry";
    }
}
