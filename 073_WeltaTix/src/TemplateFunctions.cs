/*
 * Lets the user pick word-processor template archives, choose which templates in them to load, and
 * turn a loaded template into a new document. Archives are found on disk by base name, and their
 * metadata is read to build selection lists and to compare template type or build version with
 * what is already loaded. The chosen templates are then extracted into the storage unit's model
 * managers. The name of the archive that was last loaded in full is kept, so that a later save
 * writes back to that archive.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseAppStorageUnit;
using AuditStorageUnit;
using CyveviaSystemTypes;
using DataModelTypes;
using AuditWpTemplateFunctionsUnit;
using AuditWpTemplateAttributeUnit;
using AuditBasicUnit;
using CompDataUnit;
using AuditWpAttributeUnit;
using ReSimpleTypesUnit;
using ReSimpleTypesUnit.Units;
using OpenWpTemplateFormUnit;
using AuditWpTemplateArchiveUnit;
using VersionUnit;
using SortedObjectListUnit;
using System.IO;
using WeltaTix.Dialogs.SelectWpModelsDlg;
using AuditWpRoutinesUnit;
using WpSelectionListUnit;
using WpFileUnit;
using WpMetadataUnit;
using ViewUtils;
using DocumentGeneratorModelUnit;
using DocumentGeneratorModelManagerUnit;
using WordProcessorModelUnit;

namespace WeltaTix
{
    class TemplateFunctions : IWpTemplateFunctions
    {
        /// <summary>
        /// Returns the identifier of the new word-processor model, or -1 when no template matches
        /// the guid, the template's MakePureWp attribute is off, the name dialog is cancelled, or
        /// the storage unit is not a TAuditStorageUnit.
        /// </summary>
        public int CreateNewWpModelFromDgdTemplate(TBaseAppStorageUnit appStorageUnit, String templateGuid, String name)
        {
            TAuditStorageUnit auditStorageUnit = appStorageUnit as TAuditStorageUnit;
            TDocumentGeneratorModel dgdModel = TWpRoutines.GetTemplateFromTemplateDocIdGuid(auditStorageUnit, templateGuid);

            if (dgdModel != null)
            {
                TAuditWpTemplateAttribute attributes = TWpRoutines.GetWpTemplateAttribute(dgdModel);
                if (attributes.MakePureWp)
                {
                    // The suggested title is the given name, a space, then the standard date name;
                    // the dialog may change both the title and the connected flag through the
                    // refs.
                    String moName = name + ' ' + TCompData.GetStandardDateName();
                    bool isConnected = true;
                    if (RptName.TGetRptNameForm.Execute(ref moName, ref isConnected, 0))
                    {
                        // Looked up before any change so that an existing document with the same
                        // title and connection is replaced rather than duplicated.
                        TWordProcessorModel wordProcessorModel = TWpRoutines.FindWpWithTitle(auditStorageUnit, moName, isConnected);
                        // The open word-processor view is closed before the existing model is
                        // deleted and a new one is inserted.
                        TViewUtils.CloseWp();
                        if (auditStorageUnit != null)
                        {
                            if (wordProcessorModel != null)
                                auditStorageUnit.WpModelManager.DeleteModel(wordProcessorModel.Identifier);

                            // The new model takes the first unused identifier, so the replacement
                            // may get a different id from the deleted model.
                            wordProcessorModel = auditStorageUnit.WpModelManager.InsertModel(TWpRoutines.FirstEmptyWpId(auditStorageUnit));
                            TAuditWpAttribute wpAttributes = TWpRoutines.GetWpAttribute(wordProcessorModel);
                            wpAttributes.IsConnectedToFinancialYear = isConnected;
                            wpAttributes.FinancialYearIndex = 0;

                            // Title is set before AddAccessItem below, which registers access
                            // under this title.
                            wordProcessorModel.Title = moName;
                            wpAttributes.Category = attributes.Category;
                            wpAttributes.UniqueGuid = TAuditBasic.CreateGUID();

                            if (auditStorageUnit.AccessManager.FileShared())
                                auditStorageUnit.AddAccessItem(wordProcessorModel.Title, wpAttributes.UniqueGuid);

                            // Fills the freshly inserted model from the template's generated
                            // content; the model's attributes are set first.
                            dgdModel.CompileDoc(wordProcessorModel, null);

                            auditStorageUnit.AnythingChanged = true;
                            return wordProcessorModel.Identifier;
                        }
                    }
                }
            }
            return -1;
        }
		
		/// <summary>
		/// Loads every template (AllFiles) from the country-specific default archive; if no default
		/// archive is returned, nothing happens and the template type that comes out is not used.
		/// </summary>
		void IWpTemplateFunctions.LoadDefaultTemplate(TBaseAppStorageUnit appStorageUnit )
        {
            string templArchiveName = null;
            TTemplateType templateType = default(TTemplateType);
            TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit) appStorageUnit;
            TWpSelectionList docSelect = new TWpSelectionList { AllFiles = true };

            if (auditStorageUnit.CountrySpecific.GetDefaultWpTemplateArchive(out templArchiveName, out templateType))
                TWpTemplateFunctions.Instance.LoadTemplatesFromArchive(auditStorageUnit, templArchiveName, docSelect);
        }

        /// <summary>
        /// Explicit interface members that forward to the public methods of the same name.
        /// </summary>
        void IWpTemplateFunctions.AddFileNameCollection(TSortedObjectList selectionColl, ref byte[] numbers, bool systemTemplate, String templateFileName, bool masterFile, TTemplateTypes templateTypes)
        {
            AddFileNameCollection(selectionColl, ref numbers, systemTemplate, templateFileName, masterFile, templateTypes);
        }

        void IWpTemplateFunctions.AddMallToCollection(TSortedObjectList selectionColl, TTemplateTypes templateTypes, ref byte[] usedNumbers)
        {
            AddMallToCollection(selectionColl, templateTypes, ref usedNumbers);
        }

        /// <summary>
        /// Writes the edited templates to the archive whose name LoadEditableDgdTemplate recorded,
        /// which happens only after a load of all files.
        /// </summary>
        public void SaveEditableDgdTemplate(TDocumentGeneratorModelManager templateDgdModelManager)
        {
            TWpTemplateArchive templateArchive = new TWpTemplateArchive();
            templateArchive.SaveAs(templateDgdModelManager, openTemplateArchivename);
        }

        /// <summary>
        /// A null selection does nothing; AllFiles clears the manager; otherwise each selected
        /// file's guid is looked up and only the templates found are deleted.
        /// </summary>
        private void DeleteEditableDgdTemplate(TDocumentGeneratorModelManager templateDgdModelManager, TWpSelectionList wpSelectionList)
        {
            if (wpSelectionList != null)
            {
                if (wpSelectionList.AllFiles)
                {
                    templateDgdModelManager.DeleteAllModels();
                }
                else
                {
                    for (int i = 0; i < wpSelectionList.Count(); i++)
                    {
                        TWpFile wpFile = wpSelectionList[i];
                        TDocumentGeneratorModel dgdModel = TWpRoutines.GetTemplateFromTemplateDocIdGuid(templateDgdModelManager, wpFile.Guid);
                        if (dgdModel != null)
                            templateDgdModelManager.DeleteModel(dgdModel.Identifier);
                    }
                }
            }
        }

        /// <summary>
        /// Both names persist across calls: the first is passed by ref to the archive dialog, so it
        /// gets the previous choice and can change it, and the second is the save target.
        /// </summary>
        private string templateArchiveName = "";
        private string openTemplateArchivename = "";
        public bool LoadEditableDgdTemplate(TDocumentGeneratorModelManager templateDgdModelManager)
        {
            string templateFileName = "";
            // Any open document-generator view is closed before the dialogs run.
            TViewUtils.CloseDgd();

            if (SelectTemplateArchive(ref templateArchiveName, ReSimpleTypesUnit.Units.ReSimpleTypesUnit.AllTemplateTypes, ref templateFileName, "AL11", "Öppna ordbehandlingsmall"))
            {
                TWpTemplateArchive templateArchive = new TWpTemplateArchive();
                templateArchive.LoadMetadata(templateFileName);

                TDocumentGeneratorModel oldDgdModel = null;
                if (templateDgdModelManager != null && templateDgdModelManager.ModelsCount > 0)
                    oldDgdModel = templateDgdModelManager[0];

                // True only when templates are already loaded and the first loaded template has
                // the same template type as the chosen archive; the selection dialog receives
                // this.
                bool sameTemplateType = oldDgdModel != null && templateArchive.Metadata.TemplateType == TWpRoutines.GetWpTemplateAttribute(oldDgdModel).TemplateType;
                TWpSelectionList wpSelectionList = new TWpSelectionList { AllFiles = true };

                if (SelectWhichDocuments(templateDgdModelManager, sameTemplateType, false, templateArchive.Metadata, wpSelectionList))
                {
                    // The target archive changes only on a full load; the open templates are
                    // closed first so the extraction replaces them, while a partial load adds to
                    // them and leaves the target unchanged.
                    if (wpSelectionList.AllFiles)
                    {
                        App.auditApp.OpenDgdTemplates.Close(false);
                        openTemplateArchivename = templateArchiveName;
                    }
                    templateArchive.ExtractSelectedTemplates(wpSelectionList, templateDgdModelManager, null, TTemplateUse.EditDgdTemplates );
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns whether the user confirmed the dialog; both names are updated through the refs.
        /// </summary>
        public bool SelectTemplateArchive(ref String templateArchiveName, TTemplateTypes templateTypes, ref String archiveFileName, string keyStr, string header)
        {
            return TOpenWordProcessorTemplateForm.Execute(header, templateTypes, keyStr, ref templateArchiveName, ref archiveFileName);
        }

        /// <summary>
        /// Extracts the templates chosen in docSelect into both the generator and word-processor
        /// managers; the view is closed and the metadata is read even when the storage unit is not
        /// a TAuditStorageUnit, but extraction then is skipped.
        /// </summary>
        public void LoadTemplatesFromArchive(TBaseAppStorageUnit appStorageUnit, String templateArchiveFilePath, TWpSelectionList docSelect)
        {
            TAuditStorageUnit auditStorageUnit = appStorageUnit as TAuditStorageUnit;

            TWpTemplateArchive templateArchive = new TWpTemplateArchive();
            TViewUtils.CloseWp();
            templateArchive.LoadMetadata(templateArchiveFilePath);
            if (auditStorageUnit != null)
                templateArchive.ExtractSelectedTemplates(docSelect, auditStorageUnit.DgdModelManager, auditStorageUnit.WpModelManager, TTemplateUse.OpenWpTemplates );
        }

        public void ChooseArchiveAndLoadTemplates(TBaseAppStorageUnit appStorageUnit, TTemplateTypes templateTypes)
        {
            TAuditStorageUnit auditStorageUnit = appStorageUnit as TAuditStorageUnit;
            String templateArchiveName = "";


            String templateArchiveFilePath = "";

            if (SelectTemplateArchive(ref templateArchiveName, templateTypes, ref templateArchiveFilePath, "", ""))
            {
                TWpTemplateArchive templateArchive = new TWpTemplateArchive();
                TViewUtils.CloseWp();
                templateArchive.LoadMetadata(templateArchiveFilePath);

                TWpSelectionList wpSelectionList = new TWpSelectionList();

                string name = "";
                string filePath = "";

                TBuildVersion buildVersion = new TBuildVersion();
                TTemplateType templateType = default(TTemplateType);
                // sameVersion is true only if a template already exists with the same template
                // type and build version as the archive; the selection dialog receives this.
                bool templateExist = TWpRoutines.WpTemplateExist(appStorageUnit, out buildVersion, out templateType, out name, out filePath);
                bool sameVersion = templateExist && templateType == templateArchive.Metadata.TemplateType && buildVersion.Equal(templateArchive.Metadata.Version);

                if (auditStorageUnit != null && SelectWhichDocuments(auditStorageUnit.DgdModelManager, sameVersion, false, templateArchive.Metadata, wpSelectionList))
                {
                    templateArchive.ExtractSelectedTemplates(wpSelectionList, auditStorageUnit.DgdModelManager, auditStorageUnit.WpModelManager, TTemplateUse.OpenWpTemplates );
                }
            }
        }

        public bool SelectWhichDocuments(TDocumentGeneratorModelManager templateDgdModelManager, bool sameTemplateType, bool template, TWpMetadata metadata, TWpSelectionList wpSelectionList)
        {
            return SelectWpModelsDlg.Execute(templateDgdModelManager, sameTemplateType, template, metadata, wpSelectionList);
        }

        /// <summary>
        /// Collects system templates first, then master archives, and in one case user archives;
        /// usedNumbers is cleared before the last group, so on return it holds only the extension
        /// numbers of that group.
        /// </summary>
        public void AddMallToCollection(TSortedObjectList selColl, TTemplateTypes templateTypes, ref Byte[] usedNumbers)
        {
            // On a network for a user other than MASTER, RWMASTER files are flagged as master
            // files and the user's own file is scanned after clearing.
            if (TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive && !TMEPGlobal.GetInstance().UserName.Equals("MASTER"))
            {
                AddFileNameCollection(selColl, ref usedNumbers, true, "WWSYSTEM", false, templateTypes );
                AddFileNameCollection(selColl, ref usedNumbers, false, "RWMASTER", true, templateTypes );
                TWpRoutines.ClearNumbers(ref usedNumbers);
                AddFileNameCollection(selColl, ref usedNumbers, false,  TWpTemplateArchive.GetTemlpateUserFile(), false, templateTypes );
            }
            else if (TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive)
            {
                AddFileNameCollection(selColl, ref usedNumbers, true, "WWSYSTEM", false, templateTypes);
                TWpRoutines.ClearNumbers(ref usedNumbers);
                AddFileNameCollection(selColl, ref usedNumbers, false, "RWMASTER", false, templateTypes );
            }
            else
            {
                AddFileNameCollection(selColl, ref usedNumbers, true, "WWSYSTEM", false, templateTypes );
                TWpRoutines.ClearNumbers(ref usedNumbers);
                AddFileNameCollection(selColl, ref usedNumbers, false, "RWMASTER", false, templateTypes );
            }
        }

        /// <summary>
        /// Parses the text after the first dot of the file name as a byte; for example "WWSYSTEM.3"
        /// gives 3, while "WWSYSTEM.300" or a non-numeric extension fails because the value must
        /// lie within 0 to 255.
        /// </summary>
        private bool GetFileExtNumber(string fileName, out byte num)
        {
            string name = System.IO.Path.GetFileName(fileName);
            int i = name.IndexOf(".");
            string numStr = name.Substring(i + 1);
            return byte.TryParse(numStr, out num);
        }

        public void AddFileNameCollection(TSortedObjectList selColl, ref byte[] numbers, bool systemTemplate, String templateFileName, bool masterFile, TTemplateTypes templateTypes)
        {
            // System templates are read from the program folder; all others are read from the
            // templates path.
            String path = systemTemplate ? TMEPGlobal.GetInstance().ProgramPath :  AuditPaths.GetTemplatesPath(true);
            String[] content = Directory.GetFiles(path, templateFileName + ".*");

            foreach (var file in content)
            {
                byte num;
                if (GetFileExtNumber(file, out num))
                {
                    // The number is marked as used before the metadata is read, so it stays taken
                    // even if the file fails to load or has the wrong type.
                    TNumbersHelper.IncludeInSet(num, ref numbers);
                    TWpTemplateArchive templateArchive = new TWpTemplateArchive();
                    try
                    {
                        templateArchive.LoadMetadata(file);
                        TTemplateType templateType = templateArchive.Metadata.TemplateType;
                        TBuildVersion version = templateArchive.Metadata.Version;
                        // Only archives whose template type is in the requested set are offered;
                        // files that throw while loading are silently skipped.
                        if (TTemplateTypesHelper.InSet(templateType, ref templateTypes))
                        {
                            String name = templateArchive.Metadata.Name;
                            TWpTemplateItem selection = new TWpTemplateItem(name, file, masterFile, systemTemplate, version, templateType);
                            selColl.Add(selection);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
