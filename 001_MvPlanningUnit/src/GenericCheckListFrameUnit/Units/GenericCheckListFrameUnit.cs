/*
 * Holds a set of string constants and a static constructor that runs the class constructors of
 * fifty-four other unit types in a fixed order, then calls the empty Initialize. Reading one of
 * the constants never runs that constructor, because const values are compiled into the code that
 * reads them. The first call to Initialize does run it. Each listed initializer runs at most once
 * per application domain, so the list's order matters only for types whose initializers have not
 * already run.
 */
using System;
using System.Runtime.CompilerServices;

namespace GenericCheckListFrameUnit.Units
{
    /// <summary>
    /// Has only static members, so it is used through the type name alone. Because the static
    /// constructor is written out explicitly, the runtime runs it just before the first static
    /// method call, not at some earlier point of its own choosing.
    /// </summary>
    public sealed class GenericCheckListFrameUnit
    {
        /// <summary>
        /// Every const here is copied into each caller's compiled code. A changed value therefore
        /// reaches another assembly only after that assembly is rebuilt, and data already saved
        /// under the old text will no longer match.
        /// </summary>
        public const String CTagDocument = "checklist";
        public const String CTagMetaData = "metadata";
        public const String CTagId = "id";
        public const String CTagHelpText = "help-text";
        public const String CTagHelpKeyWord = "help-keyword";
        public const String CTagColumns = "columns";
        public const String CTagItemList = "list";
        public const String CTagItem = "item";
        /// <summary>
        /// Same text as CTagId, and as CId and CIdCol further down. A lookup by string value cannot
        /// tell these four apart, so changing the value of one of them separates it from the other
        /// three.
        /// </summary>
        public const String CTagIdCol = "id";
        public const String CTagDefaultCol = "default";
        public const String CTagVerCol = "ver";
        public const String CTagMenuCol = "menu";
        public const String CTagCaptionCol = "caption";
        public const String CTagNoteCaption = "note-caption";
        public const String CTagConclusionCaption = "conclusion-caption";

        /// <summary>
        /// This group reuses several values from the tag group. CColumns equals CTagColumns,
        /// CCheckListGrid equals CTagDocument ("checklist"), and CVersionCol, CIsMenu and
        /// CCaptionCol equal the ver, menu and caption tag values.
        /// </summary>
        public const String CId = "id";
        public const String CColumns = "columns";
        public const String CCheckListFile = "file-name";
        public const String CCheckListGrid = "checklist";
        public const String CIdCol = "id";
        public const String CVersionCol = "ver";
        public const String CIsMenu = "menu";
        public const String CCaptionCol = "caption";
        public const String CTemplateCaptionCol = "template-caption";
        public const String CCommentCol = "col-note";
        public const String CAnswerCol = "answer";
        public const String cAddToPmCol = "add-to-pm";
        public const String cType = "type";
        public const String cIsOnlyTemplateCol = "is-only-template";

        public const String CNote = "note";
        /// <summary>
        /// CNoteCaption here and CConclusionCaption below repeat the values of CTagNoteCaption and
        /// CTagConclusionCaption, so either name of each pair gives the same key.
        /// </summary>
        public const String CNoteCaption = "note-caption";
        public const String CConclusion = "conclusion";
        public const String CConclusionCaption = "conclusion-caption";
        public const String CConclusion_LastYear = "conclusion-last-year";

        public const String CAdd_to_pm_note = "add-to-pm-note";
        public const String CAdd_to_letter_note = "add-to-letter-note";
        public const String CAdd_to_modified_note = "add-to-modified-note";

        /// <summary>
        /// CAdd_to_pm_conclusion has the same text as cKeyRatioToPm in KeyRatioFrameUnit, so the
        /// two classes name one and the same key.
        /// </summary>
        public const String CAdd_to_pm_conclusion = "add-to-pm-conclusion";
        public const String CAdd_to_letter_conclusion = "add-to-letter-conclusion";
        public const String CAdd_to_modified_conclusion = "add-to-modified-conclusion";

        public const String CDescriptiontext_memo = "descriptiontext-memo";
        public const String CCaptionTextMemo = "caption-textmemo";

        /// <summary>
        /// Two parallel sets follow, one using the jumplabel prefix and one using jump-http-label.
        /// Each set has a list, an item, a caption, an id and a hint key, and only the prefix keeps
        /// the two sets apart.
        /// </summary>
        public const String CJumpLabelList = "jumplabel-list";
        public const String CJumpLabel = "jumplabel";
        public const String CJumpLabelCaption = "jumplabel-caption";
        public const String CJumpFormId = "jumplabel-formid";
        public const String CJumpLabelHint = "jumplabel-hint";
        public const String CJumpHTTPLabelList = "jump-http-label-list";
        public const String CJumpHTTPLabel = "jump-http-label";
        public const String CJumpHTTPLabelCaption = "jump-http-label-caption";
        public const String CJumpHTTPLinkId = "jump-http-label-linkid";
        public const String CJumpHTTPLabelHint = "jump-http-label-hint";

        public const String CMultichecklistList = "multichecklist-list";
        public const String CItemSelected = "item-selected";
        public const String CChecklistItem = "checklist-item";
        public const String CItemCaption = "item-caption";
        public const String CXclName = "xcl-name";

        /// <summary>
        /// Unlike most values above, some of these are not lower-case and hyphenated
        /// ("CheckListSetting", "typedropBox", "multiplechecklistfilename"). Any case-sensitive
        /// comparison must use them exactly as written.
        /// </summary>
        public const String CSectionKey = "CheckListSetting";
        public const String CTypeIndex = "typedropBox";
        public const String CUseMultipleChecklist = "use-multiple-checklist";
        public const String CMultipleChecklistFileName = "multiplechecklistfilename";

        /// <summary>
        /// Calling this from outside makes sure the static constructor, and so every initializer it
        /// lists, has run. The runtime runs a type's static constructor before the first call to
        /// one of its static methods.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Runs each listed type's class constructor in this order, and the runtime skips any that
        /// has already finished. If a listed initializer is already running on the same thread, the
        /// call returns without waiting, and that type may be only partly set up when the next
        /// entry runs.
        /// </summary>
        static GenericCheckListFrameUnit()
        {
            // Listed first, so the Borland.Delphi.Units.System initializer completes before any
            // other entry here, if it has not already run.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ControlUtilsUnit.Units.ControlUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
            // UpdateAllegationsUnit is defined further down. Triggering it here also runs the nine
            // initializers in its own list, where they have not already run, before this list
            // moves on to the next entry.
            RuntimeHelpers.RunClassConstructor(typeof(UpdateAllegationsUnit.Units.UpdateAllegationsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
            // Runs last, after all fifty-four listed initializers have returned. Since it is
            // empty, the constructor's work ends with the list above.
            Initialize();
        }
    }
}
