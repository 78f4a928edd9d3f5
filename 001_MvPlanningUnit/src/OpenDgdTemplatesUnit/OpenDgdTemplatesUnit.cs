/*
 * Manages the document-generator templates opened for editing, which live in a model manager on
 * the storage unit at index 0 of a manager created in the constructor. Open loads the editable
 * templates into that model manager. Close may ask to save, then deletes all models and can queue
 * a command that shows the fundamental-data form. Save writes the templates back. Each of these
 * three notifies the open-templates service so listeners can refresh. As a model-manager
 * initializator, it gives style managers their template paths and default style, and copies
 * document-generator settings into its settings component.
 */
namespace OpenDgdTemplatesUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using System.Resources;

    using DataModelTypes;
    using TalnoVan;
    using DocumentGeneratorModelManagerSettingsComponentUnit;
    using DocumentGeneratorModelUnit;
    using AuditAppUnit.Units;
    using PelviZo;
    using DocumentGeneratorModelManagerUnit;
    using DGDStyleModelManagerUnit;
    using AuditWpRoutinesUnit;
    using DocumentGeneratorModelManagerSettingsUnit;
    using CYVEVIAModelUnit;
    using CYVEVIAMessagesUnit;
    using TorvaVio;
    using MvNavigationTreeUnit;
    using MvModelUnit;
    using MvFundamentalDataUnit;
    using OpenDgdTemplatesService;
    using ViewUtils;
    using AuditWpTemplateFunctionsUnit;
    using OptionsUnit;
    using CyveviaSystemTypes;

    [TUnitName("OpenDgdTemplatesUnit")]
    public class TOpenDgdTemplates : Object, IMEPModelManagerInitializator
    {
        internal TMEPStorageUnitManager FStorageUnitManager;
        internal TDocumentGeneratorModelManagerSettingsComponent FDgdSettings;
        internal Boolean FTemplateOpen;

        internal TMEPStorageUnit GetStorageUnit()
        {
            // Relies on the manager holding at least one storage unit; the constructor's
            // InsertStorageUnit call is what supplies it.
            return FStorageUnitManager[0];
        }

        internal TDocumentGeneratorModelManager GetDgdModelManager()
        {
            // Goes through InsertModelManager on every read of DgdModelManager, unlike
            // DgdModelManagerExists, which only looks one up with FindModelManager.
            return (TDocumentGeneratorModelManager)GetStorageUnit().InsertModelManager(TDocumentGeneratorModelManager.MetaClass.Instance);
        }

        internal Boolean DgdModelManagerExists()
        {
            return GetStorageUnit().FindModelManager(TDocumentGeneratorModelManager.MetaClass.Instance) != null;
        }

        internal Boolean GetAnythingChanged()
        {
            Boolean result;
            Int32 FDgdTemplateCount;
            Int32 i;
            result = false;
            FDgdTemplateCount = DgdTemplateCount;
            // The loop never breaks, and once a template reports a change the result stays true.
            // With three templates where only the second changed, result goes false, true, true.
            // With no templates it is false.
            for (i = 0; i < FDgdTemplateCount; i++)
            {
                if (!result && !this[i].AnythingChanged)
                    result = false;
                else
                    result = true;
            }
            return result;
        }

        internal void InitDGDStyleModelManager(TDGDStyleModelManager aManager)
        {
            String FPath;

            FPath = TOptions.GetInstance().GetTemplatesPath(true);
            // The comparison ignores case. If the program path is P and the templates path is T,
            // the search path becomes "P";"T", with P searched first. If they match, only the
            // templates path is searched. The save path is the templates path either way.
            if (!SysUtils.AnsiSameText(FPath, TMEPGlobal.GetInstance().ProgramPath))
                FPath = "\"" + TMEPGlobal.GetInstance().ProgramPath + "\";\"" + FPath + "\"";
            aManager.Setting.SaveFilePath = TOptions.GetInstance().GetTemplatesPath(true);
            aManager.Setting.SearchPath = FPath;
            // Loads the default style only when the manager is not flagged as reading.
            if ((aManager.State & TModelManagerState.mmsReading) == 0)
                aManager.LoadTemplate(TWpRoutines.DefaultStyleFileName());
        }

        protected internal void InitModelManager(Object Settings)
        {
            // Style managers get paths, document-generator settings are copied into FDgdSettings,
            // and any other object is ignored.
            if (Settings is TDGDStyleModelManager)
                InitDGDStyleModelManager((TDGDStyleModelManager)Settings);
            else
            {
                if (Settings is TDocumentGeneratorModelManagerSettings)
                    FDgdSettings.UpdateSettings(Settings as TDocumentGeneratorModelManagerSettings);
            }
        }

        void IMEPModelManagerInitializator.InitModelManager(Object Settings)
        {
            InitModelManager(Settings);
        }

        public TOpenDgdTemplates()
        {
            // Builds the storage unit manager before the settings component, and marks that no
            // template is open yet.
            FStorageUnitManager = new TDgdStorageUnitManager();
            FStorageUnitManager.InsertStorageUnit(this);
            FTemplateOpen = false;

            FDgdSettings = new TDocumentGeneratorModelManagerSettingsComponent(null);
            AuditAppUnit.AuditApp.InitializeDgdSettingsComponent(FDgdSettings);
        }

        public void Open()
        {
            TWpTemplateFunctions.Instance.LoadEditableDgdTemplate(DgdModelManager);
            // Hides the start page only when at least one template was loaded.
            if (DgdTemplateCount > 0)
                AuditAppUnit.AuditApp.ShowStartPage = false;
            TOpenDgdTemplatesService.Notify(TOpenDgdTemplatesEvent.odteListChanged, this);
            // Lets Close know that a template was opened, which decides whether it switches tabs.
            FTemplateOpen = true;
        }

        public void Close(Boolean SwitchTab = true)
        {
            // Closes the view first, then asks with message 756 whether to save; any answer other
            // than Yes skips saving.
            TViewUtils.CloseDgd();

            if (AnythingChanged)
            {
                if (TMEPMessages.AskMsg(756, "Du har en ordbehandlingsmall som är öppnad för redigering, vill du spara?", TAskMsgBtn.amb_YesNo) == TAskMsgResult.amr_Yes)
                    Save();
            }

            // Models are deleted whatever the answer was, so unsaved changes are lost after a No.
            DgdModelManager.DeleteAllModels();

            TOpenDgdTemplatesService.Notify(TOpenDgdTemplatesEvent.odteListChanged, this);

            // Switches only if Open ran since the last Close and the caller allows it. It finds
            // the fundamental-data form in the active storage unit's tree and queues a command
            // with its address; if no form is found, nothing is queued.
            if (FTemplateOpen && SwitchTab)
            {
                TItemMd FItemMd = TMvFormItemMd.FindMvForm_FromModelClass(AuditAppUnit.AuditApp.ActiveStorageUnit.GetTreeModel(true), TMd.ClassName(TMvFundamentalDataModel.MetaClass.Instance));
                if (FItemMd != null)
                    AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", FItemMd.GetAddress().GetAsString());
            }

            FTemplateOpen = false;
        }

        public void Save()
        {
            TWpTemplateFunctions.Instance.SaveEditableDgdTemplate(DgdModelManager);

            TOpenDgdTemplatesService.Notify(TOpenDgdTemplatesEvent.odteListSaved, this);
        }

        public TDocumentGeneratorModel GetDgdTemplate(Int32 I)
        {
            // The index is passed to the manager without a range check.
            if (DgdModelManager != null)
                return DgdModelManager[I];
            else
                return null;
        }

        public Int32 GetDgdTemplateCount()
        {
            // Checks for the manager first, so counting goes through FindModelManager rather than
            // InsertModelManager when none exists, and returns 0.
            if (DgdModelManagerExists())
                return DgdModelManager.ModelsCount;
            else
                return 0;
        }

        public Boolean GetAnyOpenDgdTemplateExists()
        {
            return DgdTemplateCount > 0;
        }

        [Browsable(false)]
        public Boolean AnyOpenDgdTemplateExists
        {
            get { return GetAnyOpenDgdTemplateExists(); }
        }

        [Browsable(false)]
        public Int32 DgdTemplateCount
        {
            get { return GetDgdTemplateCount(); }
        }

        [IndexerName("DgdTemplate")]
        [Browsable(false)]
        public TDocumentGeneratorModel this[Int32 I]
        {
            get { return GetDgdTemplate(I); }
        }

        [Browsable(false)]
        public TDocumentGeneratorModelManager DgdModelManager
        {
            get { return GetDgdModelManager(); }
        }

        [Browsable(false)]
        public Boolean AnythingChanged
        {
            get { return GetAnythingChanged(); }
        }
    }

    /// <summary>
    /// Has no members of its own; the constructor uses it as the concrete manager that holds the
    /// storage unit.
    /// </summary>
    [TUnitName("OpenDgdTemplatesUnit")]
    public class TDgdStorageUnitManager : TMEPStorageUnitManager
    {
    }
}
