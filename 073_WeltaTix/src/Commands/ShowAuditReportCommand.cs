/*
 * Opens the audit report that the active storage unit last used. The stored GUID selects a
 * document-generator template, from which DgdModelManager builds a word-processor model that the
 * view manager shows. Before that, the form item named by the report-settings GUID gets
 * FormDataNeeded. The view is read-only when the file is shared and the user lacks one access
 * right, or when the user has locked the file. An analytics event then records the report caption.
 * A template that cannot be found produces an error message, while an empty GUID makes the command
 * do nothing.
 */
using BaseAppStorageUnit;
using DataModelTypes;
using DocumentGeneratorModelUnit;
using CYVEVIAMessagesUnit;
using MvNavigationTreeUnit;
using Cyvevia.MGsystemtypes;
using ELDETEC.Analytics;
using WeltaTix.Classes;
using AuditAppUnit;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using LogNetUnit;
using WordProcessorModelUnit;
using WordProcessorViewOptionsUnit;

namespace WeltaTix.Commands
{
    internal class ShowAuditReportCommand : BaseCommand
    {
        public ShowAuditReportCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{B88CAC95-314E-4C7B-BB7A-D6F9B59A4D82}", TLogLevel.llFull, TLogType.ltInfo, "=> ShowAuditReportCommand");
            LogFunctionCount.Add("{28C51F72-85A6-4EA2-AFB9-70C4C04F05EB}");
            TAuditStorageUnit vClientDataByFileId = App.auditApp.ActiveStorageUnit;
            string lastUsedAuditReportGUID = vClientDataByFileId.CountrySpecific.GetCurrentAuditReportGuid();
            // With an empty GUID the command ends quietly, without showing any message.
            if (lastUsedAuditReportGUID != "")
            {
                DocumentGeneratorModelUnit.TDocumentGeneratorModel aDgdModel = TWpRoutines.GetTemplateFromTemplateDocIdGuid(vClientDataByFileId, lastUsedAuditReportGUID);
                if (aDgdModel != null)
                {
                    TWordProcessorModel aWpModel;
                    // Trim makes a whitespace-only GUID count as empty, so no tree lookup is
                    // attempted for it.
                    string vMdGuid = vClientDataByFileId.CountrySpecific.GetAuditReportSettingsItemMdGuid().Trim();
                    if (vMdGuid != "")
                    {
                        TItemMd vItemMd = TItemMd.FindItemMdFromGuid(vMdGuid, vClientDataByFileId.GetTreeModel(false));
                        // Only a TMvFormItemMd gets FormDataNeeded. A missing item or another item
                        // kind is skipped, and the report is still shown.
                        if (vItemMd != null && vItemMd is TMvFormItemMd)
                            (vItemMd as TMvFormItemMd).FormDataNeeded();
                    }

                    // Runs after the optional FormDataNeeded step. If it returns null, no view is
                    // shown and no analytics event is sent.
                    aWpModel = vClientDataByFileId.DgdModelManager.GetWpModel(aDgdModel, false);
                    if (aWpModel != null)
                    {
                        TWordProcessorViewOptions viewOptions = new TWordProcessorViewOptions();
                        viewOptions.ShowDoNotCompileOption = true;
                        // Worked cases: a shared file without the access right gives read-only; a
                        // shared file with the right and no lock gives editable; an unshared file
                        // locked by the user gives read-only.
                        viewOptions.ReadOnly = (vClientDataByFileId.AccessManager.FileShared() && !vClientDataByFileId.AccessManager.HasAccess("{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}")) || vClientDataByFileId.UserHasLockedFile;
                        App.auditApp.MainForm.ViewManager.ShowView(aWpModel, viewOptions);
                        // ViewLocked is set only for shared files. For an unshared file it keeps
                        // its earlier value, even when the view is read-only because of a lock.
                        if (vClientDataByFileId.AccessManager.FileShared())
                            App.auditApp.MainForm.ViewLocked = viewOptions.ReadOnly;

                        string auditReport = vClientDataByFileId.CountrySpecific.GetAuditReportCationFromGuid(lastUsedAuditReportGUID);
                        AnalyticsService.SendSingleEvent("Created Audit report", auditReport);
                    }
                }
                else
                {
                    // Reached when the stored GUID names no template in this storage unit; the
                    // error uses message number 16924.
                    TMEPMessages.ErrMsg(TErrMsgKind.ErrMsgCustom, 16924, "Revisionsberättelsen finns inte i den inlästa ordbehandlingsmallen. Uppdatera till en senare eller annan version.", "", "");
                }
            }
            Log.Msg("{DE42E433-CE7E-4252-AD96-755492DD1C90}", TLogLevel.llFull, TLogType.ltInfo, "ShowAuditReportCommand =>");
        }
    }
}
