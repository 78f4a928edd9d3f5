/*
 * Declares the template-functions contract: create a model from a template by GUID string, save
 * and load editable templates, pick and load archives, and choose documents. It also fills
 * selection collections while tracking used numbers, and loads a default template.
 */
namespace AuditWpTemplateFunctionsUnit {
    using BaseAppStorageUnit;
    using DocumentGeneratorModelManagerUnit;
    using ReSimpleTypesUnit;
    using WpSelectionListUnit;
    using WpMetadataUnit;
    using SortedObjectListUnit;
    using System.Runtime.InteropServices;
    
    [Borland.Delphi.TUnitNameAttribute("AuditWpTemplateFunctionsUnit")]
    public interface IWpTemplateFunctions {
        
        /// <summary>
        /// Returns an int instead of the model itself; the template is identified by a GUID string,
        /// not a typed Guid.
        /// </summary>
        int CreateNewWpModelFromDgdTemplate(TBaseAppStorageUnit AppStorageUnit, string TemplateGuid, string Name);
        
        void SaveEditableDgdTemplate(TDocumentGeneratorModelManager TemplateDgdModelManager);
        
        bool LoadEditableDgdTemplate(TDocumentGeneratorModelManager TemplateDgdModelManager);
        
        /// <summary>
        /// TemplateArchiveName and ArchiveFileName are ref, so the implementation may overwrite the
        /// caller's variables; the bool result reports the selection's outcome.
        /// </summary>
        bool SelectTemplateArchive(ref string TemplateArchiveName, TTemplateTypes TemplateTypes, ref string ArchiveFileName, string KeyStr, string Header);
        
        void LoadTemplatesFromArchive(TBaseAppStorageUnit AppStorageUnit, string TemplateArchiveFilePath, TWpSelectionList DocSelect);
        
        void ChooseArchiveAndLoadTemplates(TBaseAppStorageUnit AppStorageUnit, TTemplateTypes TemplateTypes);
        
        /// <summary>
        /// [In] only steers interop marshaling; in a managed call, the implementation can still
        /// change the Metadata and WpSelectionList objects.
        /// </summary>
        bool SelectWhichDocuments(TDocumentGeneratorModelManager TemplateDgdModelManager, bool SameTemplateType, bool Template, [In] TWpMetadata Metadata, [In] TWpSelectionList WpSelectionList);
        
        /// <summary>
        /// Numbers is passed by ref, so the implementation can replace the array itself, and the
        /// caller then sees the new array rather than just changed bytes.
        /// </summary>
        void AddFileNameCollection(TSortedObjectList SelColl, ref byte[] Numbers, bool SystemTemplate, [In] string TemplateFileName, bool MasterFile, TTemplateTypes TemplateTypes);
        
        void AddMallToCollection(TSortedObjectList SelColl, TTemplateTypes TemplateTypes, ref byte[] UsedNumbers);
        
        void LoadDefaultTemplate(TBaseAppStorageUnit AppStorageUnit);
    }
}
