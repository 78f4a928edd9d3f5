/*
 * Upgrades a loaded audit document's model tree in place. Cnv2017_4_TO_2017_6 gives seven sections
 * under /root/years[1] a multichecklist-list of preset checklist-item entries and makes sure three
 * per-section settings exist. Where use-multiple-checklist is already true, it derives
 * multiplechecklistfilename from the first caption of the section's checklist grid, and it then
 * makes sure three fields exist on an error notation summary model. Cnv2017_1_TO_2017_3 renames
 * work programs from "Overordnet revisjonsstrategi" to "Revisjonsplan", renames one navigation
 * tree item and adds three fields to one form model. Both methods reach the document through
 * AppStorageUnit cast to TAuditStorageUnit, change it directly and return nothing.
 */
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Graphics;


namespace AuditConversionNorUnit
{
public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion
{
    /// <summary>
    /// Runs the same block once for each section address: accounting-note, assesm, cashflow,
    /// data-evaluation, fscp, "Incomming balance", koncern and note. Each block adds the checklist
    /// list, fills its items, adds any missing settings and may pick a file name. A section that
    /// GetWithAddress cannot find is skipped, and the remaining sections are still processed. The
    /// error notation summary fields are handled last, after every section.
    /// </summary>
    internal void Cnv2017_4_TO_2017_6(){
        MvModelUnit.TMd act, vis1, vis2_026, AccbookMdl;
        // The cast throws InvalidCastException if AppStorageUnit is not a TAuditStorageUnit, so
        // this must run on an audit store.
        AuditStorageUnit.TAuditStorageUnit mdlstore = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
        //********* ENDRINGER FOR NOTEKRAV
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/accounting-note");
        // A null result means the document has no such section, and the whole block for it is
        // skipped.
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            // The new list is fetched again by its path, not through the object passed to
            // AddModel, and all items below are added to that fetched model.
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/accounting-note/multichecklist-list");
            // Three empty checklist-item children are created first and then filled by position
            // with GetModel(0), GetModel(1) and GetModel(2). The fill order must therefore match
            // the order in which they were added.
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Små foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "accounting-note-small"), true);
            // The first item is the only one of the three created with item-selected set to true.
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Øvrige foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "accounting-note-medium"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(2);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Store foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "accounting-note-large"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            // Each of these three settings is added only when FindModel returns null, so values
            // already in the document keep their state. Only missing settings get the defaults
            // false, "" and "".
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            // The file name is derived only when use-multiple-checklist is true and
            // __n5c13c701d68c16d38d30a747 returns 0 for the stored multiplechecklistfilename and
            // "". Because of the guards above, both settings exist by this point, so the casts
            // receive non-null models.
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                // The decision rests only on row 0 of the "caption" column in the "checklist"
                // grid.
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // For example, a first caption "Krav for små foretak" yields
                // "accounting-note-small". "Krav for øvrige foretak" yields
                // "accounting-note-medium", and any other caption falls through to
                // "accounting-note-large".
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Krav for små foretak") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "accounting-note-small";
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Krav for øvrige foretak") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "accounting-note-medium";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "accounting-note-large";
            }
        }
        // The assesm section follows the same pattern, except that choosing between the small and
        // medium names needs a second caption row.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/assesm");
        // nestefelt is declared outside the section block and keeps its default value unless the
        // grid has more than six rows.
        string nestefelt = default(string);
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/assesm/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Små foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "assesm-small"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Øvrige foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "assesm-medium"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(2);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Store foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "assesm-large"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // First caption "Årsberetningen for store foretak" selects "assesm-large";
                // "Generelle krav" leads to the row check below; any other first caption leaves
                // the file name unchanged.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Årsberetningen for store foretak") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "assesm-large";
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Generelle krav") == 0){
                    // Row index 5 is read only when RowCount() is above 6, which means at least
                    // seven rows.
                    if (fm.RowCount() > 6){
                        nestefelt = ((MvModelUnit.TStrMd)fm_col[5]).Value;
                    };
                    // For example, with first caption "Generelle krav" and row 5 equal to "Krav
                    // iht RL §3-3, små foretak", the result is "assesm-medium". With six or fewer
                    // rows, nestefelt keeps its default and the result is "assesm-small".
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(nestefelt, "Krav iht RL §3-3, små foretak") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "assesm-medium";
                    else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "assesm-small";
                };
            }
        }
        // The cashflow section repeats the three-item pattern with cashflow-small, cashflow-medium
        // and cashflow-large.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/cashflow");
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/cashflow/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Små foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "cashflow-small"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Øvrige foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "cashflow-medium"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(2);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Store foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "cashflow-large"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // The small name is chosen for the sentence about small enterprises being allowed
                // to omit the cash flow statement. The medium name is chosen for the sentence that
                // other enterprises must prepare one, and "cashflow-large" covers every other
                // first caption.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Små foretak kan unnlate å utarbeide kontantstrømoppstilling") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "cashflow-small";
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Øvrige foretak skal utarbeide kontantstrømoppstilling") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "cashflow-medium";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "cashflow-large";
            }
        }
        // The data-evaluation section gets only two items, and the second one ("Nye kunder") is
        // created selected.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/data-evaluation");
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/data-evaluation/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            // The first item's xcl-name is the bare section name "data-evaluation", with no size
            // suffix.
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Eksisterende kunder"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "data-evaluation"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Nye kunder"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "data-evaluation-new"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // Only the exact first caption "Eksisterende kunder" maps to "data-evaluation".
                // Every other caption maps to "data-evaluation-new".
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Eksisterende kunder") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "data-evaluation";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "data-evaluation-new";
            }
        }
        // The fscp section gets two items. The first ("Ordinære") is created selected and maps to
        // fscp-small, and the second ("Alternative") maps to fscp-medium.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/fscp");
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/fscp/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Ordinære"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "fscp-small"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Alternative"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "fscp-medium"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // The matched text "Ordinær revisjon" is the grid caption, not the item caption
                // "Ordinære". Every other first caption gives "fscp-medium".
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Ordinær revisjon") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "fscp-small";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "fscp-medium";
            }
        }
        // The section address contains a space, and the xcl-name values below are "Incomming
        // balance" and "Incomming balance new", each spelled exactly this way.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/Incomming balance");
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/Incomming balance/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            // In this section the second item ("Nye Oppdrag") is the one created selected.
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Fortsettelse av Oppdrag"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "Incomming balance"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Nye Oppdrag"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "Incomming balance new"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // The match requires the trailing colon in "Fortsettelse av oppdraget:". Any other
                // first caption gives "Incomming balance new".
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Fortsettelse av oppdraget:") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "Incomming balance";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "Incomming balance new";
            }
        }
        // The koncern section follows the same three-item pattern with koncern-small,
        // koncern-medium and koncern-large.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/koncern");
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/koncern/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Små foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "koncern-small"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Øvrige foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "koncern-medium"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(2);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Store foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "koncern-large"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // The medium name is chosen only for the full, exact sentence that ends in "EØS".
                // Any other wording falls through to "koncern-large".
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Små foretak kan unnlate å utarbeide konsernregnskap") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "koncern-small";
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Øvrige foretak skal utarbeide konsernregnskap dersom det ikke er en del av underkonsern i EØS") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "koncern-medium";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "koncern-large";
            }
        }
        // The note section's xcl-name values start with a capital N ("Note-small", "Note-medium",
        // "Note-large"), and that spelling is written back unchanged into
        // multiplechecklistfilename.
        act = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/note");
        if (act != null){
            act.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
            vis2_026 = mdlstore.ModelManager.GetModelWithAddress(@"/root/years[1]/note/multichecklist-list");
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis2_026.AddModel(new MvModelUnit.TMd("checklist-item"), true);
            vis1 = vis2_026.GetModel(0);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Små foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "Note-small"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
            vis1 = vis2_026.GetModel(1);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Øvrige foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "Note-medium"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            vis1 = vis2_026.GetModel(2);
            vis1.AddModel(new MvModelUnit.TStrMd("item-caption", "Store foretak"), true);
            vis1.AddModel(new MvModelUnit.TStrMd("xcl-name", "Note-large"), true);
            vis1.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
            if (act.FindModel("use-multiple-checklist", false) == null) act.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", false, true), true);
            if (act.FindModel("typedropBox", false) == null) act.AddModel(new MvModelUnit.TStrMd("typedropBox", ""), true);
            if (act.FindModel("multiplechecklistfilename", false) == null) act.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
            if ((((MvModelUnit.TBoolMd)act.FindModel("use-multiple-checklist", false)).Value) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value, "") == 0)){
                MvModelUnit.TGridMd fm = (MvModelUnit.TGridMd)act.FindModel("checklist", false);
                MvModelUnit.TColMd fm_col = (MvModelUnit.TColMd)fm.FindModel("caption", false);
                string act_capt = ((MvModelUnit.TStrMd)fm_col[0]).Value;
                // The small name needs the full caption including the section range "RL §§ 7-35 -
                // 7-45". "Notekrav for øvrige foretak" gives Note-medium, and anything else gives
                // Note-large.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Notekrav for små foretak, RL §§ 7-35 - 7-45") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "Note-small";
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(act_capt, "Notekrav for øvrige foretak") == 0) ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "Note-medium";
                else ((MvModelUnit.TStrMd)act.FindModel("multiplechecklistfilename", false)).Value = "Note-large";
            }
        }
        //*********FERDIG MED ENDRINGENE
        MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel mvmodel = MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.GetErrorNotationSummaryModel(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp, mdlstore);
        // When GetErrorNotationSummaryModel returns null for this store, the step is skipped.
        // Otherwise each of the three fields is added only when missing, so fields already present
        // keep their values.
        if (mvmodel != null){
            if (mvmodel.FindModel("note", false) == null) mvmodel.AddModel(new MvModelUnit.TStrMd("note", ""), true);
            if (mvmodel.FindModel("add-to-pm-conclusion", false) == null) mvmodel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
            if (mvmodel.FindModel("add-to-letter-conclusion", false) == null) mvmodel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
        };
    }
    /// <summary>
    /// Renames work programs in place and extends one form model. It reads the same storage as
    /// Cnv2017_4_TO_2017_6 but touches different parts of it.
    /// </summary>
    internal void Cnv2017_1_TO_2017_3(){
        int revidx; WordProcessorModelUnit.TWordProcessorModel wpmdl; AuditWpAttributeUnit.TAuditWpAttribute wpa;

        AuditStorageUnit.TAuditStorageUnit mdlstore = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

        //********* ENDRE NAVN PÅ ARBEIDSPROGRAM FRA "OVERORDNET REVISJONSSTRATEGI" TIL "REVISJONSPLAN"
        revidx = mdlstore.WpModelManager.ModelsCount - 1;
        // With ModelsCount 0, revidx starts at -1 and the do-while loop is never entered, so index
        // -1 is never read.
        if (revidx >= 0){
            do{
                wpmdl = mdlstore.WpModelManager[revidx];
                wpa = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(wpmdl);
                // Only models whose attribute Category gives 0 from __n5c13c701d68c16d38d30a747
                // against "Overordnet revisjonsstrategi" are changed, and all others are left as
                // they are.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(wpa.Category, "Overordnet revisjonsstrategi") == 0){
                    // AnsiReplaceStr replaces every occurrence of the old phrase in the title. The
                    // title is rewritten first, and the category is then set to match it.
                    wpmdl.Title = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(wpmdl.Title, "Overordnet revisjonsstrategi", "Revisjonsplan");
                    wpa.Category = "Revisjonsplan";
                };
                revidx = revidx - 1;
            } while (revidx != -1);
        };
        MvNavigationTreeUnit.TItemMd trvitm;
        // Looks up the tree item for the reporting stage, whose text comes from converting
        // TActiveStage.asReporting to a string. The fixed GUID is then searched under that item
        // only.
        MvNavigationTreeUnit.TItemMd pgm = (MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting)));
        trvitm =  MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(@"{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", pgm);
        // If no item with that GUID exists under the reporting stage, the caption stays unchanged.
        if (trvitm != null){
            trvitm.Caption = "Revisjonsplan";
        };
        //********* FERDIG MED ENDRINGEN AV ARBEIDSPROGRAM
        MvNavigationTreeUnit.TItemMd trv;
        MvModelUnit.TMd formdl;
        // Locates a tree node and its form model by a fixed GUID string. Only formdl is used here;
        // trv is filled but never read.
        FindTreeNodeAndFormMd("{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}", out trv, out formdl);
        if (formdl != null){
            // These three fields are added without a prior FindModel check and with false as the
            // second AddModel argument, whereas the calls in Cnv2017_4_TO_2017_6 pass true.
            formdl.AddModel(new MvModelUnit.TStrMd("special-legal-requirements", ""), false);
            formdl.AddModel(new MvModelUnit.TBoolMd("add-to-pm-special-legal-requirements", false, true), false);
            formdl.AddModel(new MvModelUnit.TBoolMd("add-to-letter-special-legal-requirements", false, true), false);
        };
    }
}
}
