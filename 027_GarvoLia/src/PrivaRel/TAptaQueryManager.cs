/*
 * Exposes the audit test query collection as a storage entry of type "apta-query-manager" and as a
 * model manager that creates no view. The storage write path produces exactly one stream:
 * WriteFirst serialises every query with TemplateMode false, so computed counts are included, and
 * WriteNext ends the sequence immediately. The entry adds nothing to the index and has no child
 * entries. Loading goes through the collection's stream or file loaders, and
 * SaveTestQuestionsToStream builds the same stream as WriteFirst.
 */
namespace PrivaRel
{
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using AptaTestTypesUnit;
    using TorvaVio;
    using StorageTypes;
    using StorageXmlIndexUnit;
    using DataModelTypes;
    
    [Borland.Delphi.TUnitName("PrivaRel")]
public partial class TAptaQueryManager : 
            TorvaVio.TMEPModelManager, 
            IStorageWriteEntry
    {
        
        /// <summary>
        /// Created in the constructor and freed in Dispose; the TestQuestions property hands out
        /// this same instance.
        /// </summary>
        internal TAptaTestQueries FTestQuestions;
        
        internal string GetEntryType()
        {
            return "apta-query-manager";
        }
        
        string StorageTypes.IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }
        
        internal string GetDescription()
        {
            return "Apta test questions";
        }
        
        string StorageTypes.IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }
        
        internal bool OkToWrite()
        {
            return true;
        }
        
        bool StorageTypes.IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }
        
        /// <summary>
        /// Builds a new memory stream on each call and fills it from the queries with computed
        /// results included.
        /// </summary>
        internal Borland.Vcl.TStream WriteFirst(TWriteSettings aSettings)
        {
            Borland.Vcl.TStream Result = new TMemoryStream();
            this.FTestQuestions.SaveToStream(Result, false);
            return Result;
        }
        
        Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }
        
        /// <summary>
        /// Returning null after the first stream marks the entry as a single-stream entry.
        /// </summary>
        internal Borland.Vcl.TStream WriteNext(TWriteSettings aSettings)
        {
            return null;
        }
        
        Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }
        
        internal void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
        }
        
        void StorageTypes.IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }
        
        internal void WriteChildren(IWriteManager aWriteManager, 
                    [System.Runtime.InteropServices.In] IXMLEntryType aParentEntry, 
                    TWriteSettings aSettings)
        {
        }
        
        void StorageTypes.IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, 
                    StorageXmlIndexUnit.IXMLEntryType aParentEntry, 
                    TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }
        
        /// <summary>
        /// Returns no view, so this manager provides no user interface of its own.
        /// </summary>
        protected internal override IMEPView CreateView(System.ComponentModel.Component AOwner, 
                    IMEPModel Model, 
                    object Options, 
                    IMEPView CurrentView)
        {
            return null;
        }
        
        public TAptaQueryManager()
        : 
                base()
        {
            this.FTestQuestions = new TAptaTestQueries();
        }
        
        /// <summary>
        /// The query collection is freed before the base class is disposed, and the Disposed_ flag
        /// keeps a repeated call from freeing it twice.
        /// </summary>
        public override void Dispose()
        {
            if ( !this.Disposed_)
            {
                this.FTestQuestions.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        public void LoadTestQuestionsFromStream(Borland.Vcl.TStream Stream)
        {
            this.FTestQuestions.LoadFromStream(Stream);
        }
        
        public void LoadTestQuestionsFromFile(string FileName)
        {
            this.FTestQuestions.LoadFromFile(FileName);
        }
        
        /// <summary>
        /// Writes the same content as WriteFirst, but into a new memory stream created outside the
        /// storage write path.
        /// </summary>
        public Borland.Vcl.TStream SaveTestQuestionsToStream()
        {
            Borland.Vcl.TStream Result = new TMemoryStream();
            this.FTestQuestions.SaveToStream(Result, false);
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public TAptaTestQueries TestQuestions
        {
            get
            {
                return this.FTestQuestions;
            }
        }
    }
}
