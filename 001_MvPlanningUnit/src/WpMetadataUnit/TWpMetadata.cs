/*
 * Holds the metadata of a word processor template: versions, type, name, description, file name,
 * scope and its list of template files. The constructor creates the file list and then calls Clear
 * to set the defaults, and Clear can reset the object again later. Load parses an XML stream with
 * whitespace preserved. It then hands the root's "metadata" and "languages" children to
 * LoadMetadata and LoadLanguages. Dispose frees the file list once.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using DataModelTypes;
using CyveviaSystemTypes;
using ReSimpleTypesUnit;
using VersionUnit;
using WpTemplateFilesUnit;
namespace WpMetadataUnit
{
    [Borland.Delphi.TUnitName ("WpMetadataUnit")]
    public partial class TWpMetadata : IDisposable
    {
        // Fields
        internal string FFileVersion;
        /// <summary>
        /// Clear sets all four parts to -1, and the value stays that way until the setter or a load
        /// assigns it.
        /// </summary>
        internal TBuildVersion FVersion;
        internal TBuildVersion FAppVersion;
        internal TTemplateType FTemplateType;
        internal string FName;
        internal string FDescription;
        internal string FFileName;
        internal TWpTemplateScope FScope;
        /// <summary>
        /// Owned by this object: it is created in the constructor, emptied by Clear and freed by
        /// Dispose. The property only gets it and has no setter.
        /// </summary>
        internal TWpTemplateFiles FFileList;
        /// <summary>
        /// Guards Dispose so the file list is freed at most once, even if Dispose is called
        /// repeatedly.
        /// </summary>
        protected internal bool Disposed_;
        [Browsable(false)]
        public TBuildVersion Version
        {
            get
            {
                return FVersion;
            }
            set
            {
				FVersion = value;
				return;
            }
        }
        [Browsable(false)]
        public TTemplateType TemplateType
        {
            get
            {
                return FTemplateType;
            }
            set
            {
				FTemplateType = value;
				return;
            }
        }
        [Browsable(false)]
        public string Name
        {
            get
            {
                return FName;
            }
            set
            {
				FName = value;
				return;
            }
        }
        [Browsable(false)]
        public string Description
        {
            get
            {
                return FDescription;
            }
            set
            {
				FDescription = value;
				return;
            }
        }
        [Browsable(false)]
        public string FileName
        {
            get
            {
                return FFileName;
            }
            set
            {
				FFileName = value;
				return;
            }
        }
        [Browsable(false)]
        public TWpTemplateScope Scope
        {
            get
            {
                return FScope;
            }
            set
            {
				FScope = value;
				return;
            }
        }
        [Browsable(false)]
        public TWpTemplateFiles FileList
        {
            get
            {
                return FFileList;
            }
        }
        [Browsable(false)]
        public string FileVersion
        {
            get
            {
                return FFileVersion;
            }
            set
            {
				FFileVersion = value;
				return;
            }
        }
        static TWpMetadata ()
        {
			RuntimeHelpers.RunClassConstructor(typeof(WpMetadataUnit.Units.WpMetadataUnit).TypeHandle);
        }
        public TWpMetadata ()
        {
			// Must come before Clear, because Clear calls FFileList.Clear and needs the list to
			// exist.
			FFileList = new TWpTemplateFiles();
			Clear();
			return;
        }
        public virtual void Dispose ()
        {
            if (!Disposed_)
            {
				FFileList.Free();
				Disposed_ = true;
			}
			return;
        }
        public void Clear ()
        {
			FVersion.Init(-1, -1, -1, -1);
			FAppVersion.Init(-1, -1, -1, -1);
			FTemplateType = TTemplateType.ttNoType;
			FName = "";
			FDescription = "";
			FFileName = "";
			// After Clear, the string fields are empty rather than null, the type is ttNoType, the
			// scope is wtsStandard and the file list is empty.
			FScope = TWpTemplateScope.wtsStandard;
			FFileList.Clear();
			return;
        }
        public void Load (TStream stream)
        {
            IXMLDocument document;
			IXMLNode metadataNode;
			IXMLNode languagesNode;
			document = new TXMLDocument(null);
			document.SetOptions(0);
			document.SetActive(true);
			// Whitespace is preserved through both the document parse options and the DOM parser
			// setting, so text values keep their spaces and line breaks.
			document.SetParseOptions(document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
			((IDOMParseOptions)document.GetDOMDocument()).preserveWhiteSpace = true;
			document.LoadFromStream(stream, TXMLEncodingType.xetUnknown);
			// Both nodes are looked up by name among the root element's direct children only, not
			// deeper in the tree.
			metadataNode = document.GetDocumentElement().GetChildNodes().FindNode("metadata");
			languagesNode = document.GetDocumentElement().GetChildNodes().FindNode("languages");
			LoadMetadata(this, metadataNode);
			LoadLanguages(this, languagesNode);
			return;
        }
    }
}
