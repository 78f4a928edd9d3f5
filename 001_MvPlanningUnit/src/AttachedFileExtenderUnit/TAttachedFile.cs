/*
 * Models one attachment, which is one of four kinds depending on the constructor that builds it: a
 * link to a file on disk, an external file embedded in the audit storage unit's external document
 * manager, a reference to such an embedded document, or a URL. An embedded document is tied to its
 * attachment only by the "uniqueid" text in its metadata XML, and almost every query finds the
 * document again by scanning the manager for that id. Year and category are therefore stored in
 * that metadata, not in fields. Changes to description, year or category are reported to the
 * owning extender through ChildChanged, Save and Load keep the fields as text child nodes, and
 * Dispose deletes the embedded document of an external file.
 */
namespace AttachedFileExtenderUnit {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using System.Runtime.InteropServices.ComTypes;
using Borland.Vcl;
using Borland.Vcl.Units;
using BasicXmlUnit;
using ExternalDocumentUnit;
using ExecuteExternalUnit;
using BaseAppStorageUnit;
using AuditStorageUnit;
using NavigationViewInterface;
using AuditBasicUnit;
using MvModelUnit;
using TXml = BasicXmlUnit.TXml; // both BasicXmlUnit and MvModelUnit declare a TXml; these calls are BasicXmlUnit's

[Borland.Delphi.TUnitName("AttachedFileExtenderUnit")]
public partial class TAttachedFile : IDisposable
{
    #region Fields

    /// <summary>
    /// Owning extender; it supplies the storage unit and receives change notifications. When it is
    /// null, lookups find nothing and notifications are skipped.
    /// </summary>
    internal TAttachedFilesExtender FOwner;

    internal string FDescription;

    internal string FFilePath;

    /// <summary>
    /// Key compared, ignoring case, with the "uniqueid" element of embedded document metadata;
    /// empty for links and URLs.
    /// </summary>
    internal string FUniqueId;

    /// <summary>
    /// Set by the default and CreateLink constructors and by Load; GetIcon and GetCategory test the
    /// external kinds before this flag.
    /// </summary>
    internal bool FIsLink;

    /// <summary>
    /// Marks an attachment that points at an embedded document it does not own; it makes
    /// IsExternalFile false, so Dispose leaves that document in place.
    /// </summary>
    internal bool FIsReference;

    internal string FUrl;

    /// <summary>
    /// Cached result of the last ValidateLink call, also written by Save; reading LinkValid does
    /// not recompute it.
    /// </summary>
    internal bool FLinkValid;

    /// <summary>
    /// Lazily built icon for links, URLs and external attachments with no matching document; it is
    /// freed when an embedded document supplies its own icon, and after Save.
    /// </summary>
    internal TIcon FLinkIcon;

    protected internal bool Disposed_;

    #endregion

    #region Methods

    /// <summary>
    /// Returns the text of the "category" element in the embedded document's metadata, or an empty
    /// string for links and URLs or when no document carries this id.
    /// </summary>
    internal string GetCategory()
    {
        string Result;

    TExternalDocument ExternalDocument;

        Result = "";
        if ( IsExternalFile() || IsExternalFileReference() )
        {
            ExternalDocument = FindExternalDocument(FUniqueId);
            if ( ExternalDocument != null )
            {
                Result = ExternalDocument.MetaData.GetDocumentElement().GetChildNodes().
                    GetNode("category").GetText();
            }
        }
        return Result;
    }

    internal int GetYear()
    {
        int Result;

    TExternalDocument ExternalDocument;

        Result = 0;
        // Links report -1, which tells them apart from external attachments whose document is
        // missing and from URLs, both of which report 0.
        if ( IsLink )
            Result = -1;
        else
            if ( IsExternalFile() || IsExternalFileReference() )
            {
                ExternalDocument = FindExternalDocument(FUniqueId);
                if ( ExternalDocument != null )
                    Result = GetExternalDocumentYear(ExternalDocument);
            }
        return Result;
    }

    internal void SetCategory( string Value )
    {
        IXMLNode ANode;

    TExternalDocument ExternalDocument;

        if ( IsExternalFile() || IsExternalFileReference() )
        {
            ExternalDocument = FindExternalDocument(FUniqueId);
            if ( ExternalDocument != null )
            {
                ANode = ExternalDocument.MetaData.GetDocumentElement();
                ANode = ANode.GetChildNodes().GetNode("category");
                // Clearing the child nodes first removes the old text, so SetText leaves only the
                // new value.
                ANode.GetChildNodes().Clear();
                ANode.SetText(Value);
                // The owner is told only when a document was found and changed.
                DoNotifyOwner();
            }
        }
    }

    /// <summary>
    /// Same lookup as SetCategory; the year is written as text through SetExternalDocumentYear, and
    /// the owner is notified only when a document matched.
    /// </summary>
    internal void SetYear( int Value )
    {
    TExternalDocument ExternalDocument;

        if ( IsExternalFile() || IsExternalFileReference() )
        {
            ExternalDocument = FindExternalDocument(FUniqueId);
            if ( ExternalDocument != null )
            {
                SetExternalDocumentYear(ExternalDocument, Value);
                DoNotifyOwner();
            }
        }
    }

    internal void DoNotifyOwner()
    {
        if ( FOwner != null )
            FOwner.ChildChanged();
    }

    internal string GetDescription()
    {
        return FDescription;
    }

    internal void SetDescription( string Value )
    {
        // Assigning an equal value does nothing and raises no notification.
        if ( FDescription != Value )
        {
            FDescription = Value;
            DoNotifyOwner();
        }
    }

    /// <summary>
    /// Linear scan of the external document manager that returns the first document whose metadata
    /// "uniqueid" equals UniqueId ignoring case, or null when there is no storage unit or no match.
    /// </summary>
    internal TExternalDocument FindExternalDocument( string UniqueId )
    {
        int AtIndex1;

    int AtEnd1;

    TExternalDocument ExternalDocument;

        string FileUniqueId;

        TAuditStorageUnit AuditStorageUnit;

        TExternalDocument Result = null;
        // The storage unit is cast to TAuditStorageUnit; a null owner gives null here and ends the
        // search.
        AuditStorageUnit = (TAuditStorageUnit)(object)GetAppStorageUnit();
        if ( AuditStorageUnit != null )
        {
            AtIndex1 = 0;
            AtEnd1 = AuditStorageUnit.ExternalDocumentManager.Count - 1;
            // Guards the empty list; AtEnd1 is then raised to Count, so the do-while visits
            // indexes 0 through Count - 1.
            if ( AtEnd1 >= AtIndex1 )
            {
        AtEnd1++;
     do
        {
            ExternalDocument = AuditStorageUnit.ExternalDocumentManager[AtIndex1];
            FileUniqueId = TXml.GetTextElement(ExternalDocument.MetaData.GetDocumentElement(), "uniqueid");
            if ( SysUtils.AnsiSameText(UniqueId, FileUniqueId) )
            {
                Result = ExternalDocument;
                break;
            }
                AtIndex1++;
        }
        while (!( AtIndex1 == AtEnd1 ));
            }
        }
        return Result;
    }

    internal bool GetIsLink()
    {
        return FIsLink;
    }

    internal TIcon GetIcon()
    {
        TIcon result;

    TExternalDocument ExternalDocument;

        result = null;
        // For embedded documents the document's own small icon wins, and any cached icon is freed
        // so the two are not held together.
        if ( IsExternalFile() || IsExternalFileReference() )
        {
            ExternalDocument = GetExternalDocument();
            if ( ExternalDocument != null )
            {
                result = ExternalDocument.SmallIcon;
                {
                    object temp = FLinkIcon;
                    SysUtils.FreeAndNil(ref temp);
                    FLinkIcon = temp as TIcon;
                }
            }
            else
            {
                // No matching document, so the system icon for the file's extension is used
                // instead, e.g. the ".pdf" icon for "report.pdf".
                if ( FLinkIcon == null )
                {
                    FLinkIcon = new TIcon();
                    FLinkIcon.Handle = TExternalDocumentManager.GetAssociatedIcon(TExternalDocumentManager.
                        DocumentManagerClassRef.Instance, SysUtils.ExtractFileExt(FilePath), true);
                }
                result = FLinkIcon;
            }
        }
        else
        {
            if ( IsLink )
            {
                if ( FLinkIcon == null )
                {
                    FLinkIcon = new TIcon();
                    // Links ask for the icon of the actual file path rather than of its extension.
                    FLinkIcon.Handle = TExternalDocumentManager.GetIconHandle(TExternalDocumentManager.
                        DocumentManagerClassRef.Instance, FilePath, true);
                }
                result = FLinkIcon;
            }
            else
            {
                if ( IsUrl() )
                {
                    if ( FLinkIcon == null )
                    {
                        FLinkIcon = new TIcon();
                        // URLs take the icon associated with ".html".
                        FLinkIcon.Handle = TExternalDocumentManager.GetAssociatedIcon(TExternalDocumentManager.
                            DocumentManagerClassRef.Instance, ".html", true);
                    }
                    result = FLinkIcon;
                }
            }
        }
        return result;
    }

    internal TBaseAppStorageUnit GetAppStorageUnit()
    {
        if ( FOwner != null )
            return FOwner.AppStorageUnit;
        else
            return null;
    }

    /// <summary>
    /// Default state is an empty link with no path; Load fills the fields afterwards.
    /// </summary>
    public TAttachedFile( TAttachedFilesExtender Owner ) 
    {
        FOwner = Owner;
        FDescription = SysUtils.EmptyStr;
        FFilePath = SysUtils.EmptyStr;
        FUniqueId = SysUtils.EmptyStr;
        FIsLink = true;
        FIsReference = false;
        FUrl = SysUtils.EmptyStr;
        FLinkIcon = null;
    }

    public enum LinkOptions : byte
    {
        None
    }
    
    /// <summary>
    /// Builds a link to a file on disk; nothing is added to the storage unit.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateLink")]
    public TAttachedFile( TAttachedFilesExtender Owner, string LinkedFilePath, string Description, LinkOptions _ = LinkOptions.None ) 
    {
        FOwner = Owner;
        FDescription = Description;
        FFilePath = LinkedFilePath;
        FUniqueId = SysUtils.EmptyStr;
        FIsLink = true;
        FIsReference = false;
        FUrl = SysUtils.EmptyStr;
        FLinkIcon = null;
    }

    public enum ExternalFileOptions : byte
    {
        None
    }
    
    /// <summary>
    /// Creates a new embedded document: it generates a fresh GUID as the unique id, builds the
    /// metadata XML and passes the file to the manager's AddEmbedded. The owner must have a
    /// TAuditStorageUnit storage unit, because the result of GetAppStorageUnit is cast and used
    /// with no null check.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateExternalFile")]
    public TAttachedFile( TAttachedFilesExtender Owner, string FilePath, string Description, int Year = 0, string Category = "", ExternalFileOptions _ = ExternalFileOptions.None ) 
    {
        IXMLDocument MetaData = default;

        FOwner = Owner;
        FDescription = Description;
        FFilePath = FilePath;
        FUniqueId = AuditBasicUnit.TAuditBasic.CreateGUID(false);
        FIsLink = false;
        FIsReference = false;
        FUrl = SysUtils.EmptyStr;
        FLinkIcon = null;
        MetaData = new TXMLDocument(null);
        MetaData.SetOptions(default(Borland.Vcl.TXMLDocOptions));
        MetaData.SetActive(true);
        // White space is preserved both in the wrapper's parse options and on the underlying DOM.
        MetaData.SetParseOptions(MetaData.GetParseOptions() | Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
        ((IDOMParseOptions)MetaData.GetDOMDocument()).preserveWhiteSpace = true;
        MetaData.SetEncoding("ISO-8859-1");
        MetaData.SetDocumentElement(MetaData.CreateElement("properties", ""));
        // Metadata layout is a root "properties" holding "version", "uniqueid", "year" and
        // "category"; the getters and setters above look these elements up by name.
        TXml.AddTextElement(MetaData.GetDocumentElement(), "version", "2006.1.0");

        TXml.AddTextElement(MetaData.GetDocumentElement(), "uniqueid", FUniqueId);

        // Year is stored as decimal text, e.g. 2007 becomes "2007", which GetExternalDocumentYear
        // parses back with StrToInt.
        TXml.AddTextElement(MetaData.GetDocumentElement(), "year", SysUtils.IntToStr(Year));
        TXml.AddTextElement(MetaData.GetDocumentElement(), "category", Category);
        ((TAuditStorageUnit)(object)GetAppStorageUnit()).ExternalDocumentManager.AddEmbedded(FilePath, "", MetaData, false, "");
    }

    public enum ExternalFileReferenceOptions : byte
    {
        None
    }
    
    /// <summary>
    /// Runs the CreateExternalFile constructor first, so the file is embedded with fresh metadata,
    /// and then flags the attachment as a reference. IsExternalFile then reports false, and Dispose
    /// leaves the embedded document in place.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateExternalFileReference")]
    public TAttachedFile( TAttachedFilesExtender Owner, string FilePath, string Description, int Year = 0, string Category = "", ExternalFileReferenceOptions _ = ExternalFileReferenceOptions.None ) : this(Owner, FilePath, Description, Year, Category, ExternalFileOptions.None)
	=> FIsReference = true ;

    public enum ReferenceOpenOptions : byte
    {
        None
    }
    
    /// <summary>
    /// Points at an existing embedded document by id and takes the path from that document's
    /// original file name. If no document matches, FFilePath and FUniqueId keep their default null
    /// values.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateReference")]
    public TAttachedFile( TAttachedFilesExtender Owner, string UniqueId, string Description, ReferenceOpenOptions _ = ReferenceOpenOptions.None ) 
    {
        TExternalDocument ExternalDocument;

        FOwner = Owner;
        FDescription = Description;
        FIsLink = false;
        FIsReference = true;
        FUrl = SysUtils.EmptyStr;
        FLinkIcon = null;
        ExternalDocument = FindExternalDocument(UniqueId);
        if ( ExternalDocument != null )
        {
            FFilePath = ExternalDocument.OriginalFilename;
            FUniqueId = UniqueId;
        }
    }

    public enum UrlOptions : byte
    {
        None
    }
    
    /// <summary>
    /// A URL attachment has no path or id, so among the kind tests only IsUrl is true.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateUrl")]
    public TAttachedFile( TAttachedFilesExtender Owner, string Url, string Description, UrlOptions _ = UrlOptions.None ) 
    {
        FOwner = Owner;
        FDescription = Description;
        FFilePath = SysUtils.EmptyStr;
        FUniqueId = SysUtils.EmptyStr;
        FIsLink = false;
        FIsReference = false;
        FUrl = Url;
        FLinkIcon = null;
    }

    public virtual void Dispose() 
    {
        TExternalDocument ExternalDocument;

        // The guard makes any Dispose call after the first do nothing.
        if ( !Disposed_ )
        {
            // Only owned embedded documents are deleted from the manager; references, links and
            // URLs leave storage untouched.
            if ( IsExternalFile() )
            {
                ExternalDocument = GetExternalDocument();
                if ( ExternalDocument != null )
                    ((TAuditStorageUnit)(object)GetAppStorageUnit()).ExternalDocumentManager.Delete(ExternalDocument, true);
            }
            FLinkIcon.Free();
            Disposed_ = true;
        }
    }

    public bool IsExternalFile()
    {
        // An attachment with an id that is not a reference counts as the owner of its embedded
        // document.
        return FUniqueId != SysUtils.EmptyStr && !FIsReference;
    }

    public bool IsExternalFileReference()
    {
        return FIsReference;
    }

    public bool IsUrl()
    {
        return FUrl != SysUtils.EmptyStr;
    }

    public TDateTime LastUpdated()
    {
        TDateTime Result = default;

    TExternalDocument ExternalDocument;

        // Stays at the zero date when there is neither a document nor an existing link file.
        Result = 0.000000000000000;
        ExternalDocument = GetExternalDocument();
        if ( ExternalDocument != null )
        {
            Result = ExternalDocument.LastUpdated;
        }
        else
            if ( IsLink )
            {
                // Links are revalidated first, which also refreshes FLinkValid; a missing file
                // leaves the result at zero.
                ValidateLink();
                if ( LinkValid )
                    Result = SysUtils.FileDateToDateTime(SysUtils.FileAge(FFilePath));
            }
        return Result;
    }

    public void ValidateLink()
    {
        // Links check the file system and references check the storage unit; external files and
        // URLs always end up false.
        if ( IsLink )
            FLinkValid = SysUtils.FileExists(FFilePath);
        else
            if ( IsExternalFileReference() )
                FLinkValid = FindExternalDocument(FUniqueId) != null;
            else
                FLinkValid = false;
    }

    public TExternalDocument GetExternalDocument()
    {
        if ( IsExternalFile() || IsExternalFileReference() || IsLink )
            return FindExternalDocument(FUniqueId);
        else
            return null;
    }

    public void Execute()
    {
    uint Attrs;

    int AtIndex;

    int AtEnd;

        TExternalDocument ExternalDocument;

        TAuditStorageUnit AuditStorageUnit;

        // Nothing opens without a storage unit, including links and URLs. Embedded documents are
        // found by id and opened; links go to OpenFile together with their own folder, and URLs go
        // to the HTML browser.
        AuditStorageUnit = (TAuditStorageUnit)(object)GetAppStorageUnit();
        if ( AuditStorageUnit != null )
        {
            if ( IsExternalFile() || IsExternalFileReference() )
            {
                AtIndex = 0;
                AtEnd = AuditStorageUnit.ExternalDocumentManager.Count - 1;
                if ( AtEnd >= AtIndex )
                {
            AtEnd++;
            do
                {
                    ExternalDocument = AuditStorageUnit.ExternalDocumentManager[AtIndex];
                    if ( SysUtils.AnsiSameText(FUniqueId, TXml.GetTextElement(ExternalDocument.MetaData.GetDocumentElement(), "uniqueid")) )
                    {
                        Attrs = Windows.GetFileAttributes(ExternalDocument.TempFile);
                        // Open receives true only when locking the navigation view's active item
                        // succeeds, otherwise false.
                        if ( AuditStorageUnit.UserControlHandler.Lock(TNavigationViewServices.NavigationView.
                            ActiveItem) )
                            AuditStorageUnit.ExternalDocumentManager.Open(ExternalDocument, true);
                        else
                            AuditStorageUnit.ExternalDocumentManager.Open(ExternalDocument, false);
                        // Stops at the first match, the same rule FindExternalDocument uses.
                        break;
                    }
                        AtIndex++;
                }
                while (!( AtIndex == AtEnd ));
                }
            }
            else
                if ( IsLink )
                    TExternalDocumentManager.OpenFile(TExternalDocumentManager.DocumentManagerClassRef.Instance, FFilePath,
                        SysUtils.ExtractFilePath(FFilePath));
                else
                    if ( IsUrl() )
                        TExecuteExternal.StartHtmlBrowser(FUrl);
        }
    }

    /// <summary>
    /// Writes seven text children under ParentElement; flags become "t" or "f", which is what Load
    /// expects.
    /// </summary>
    public void Save( IXMLNode ParentElement )
    {
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "description", FDescription);
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "file-path", FFilePath);
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "unique-id", FUniqueId);
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "is-link", StrUtils.IfThen(FIsLink, "t", "f"));
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "is-ref", StrUtils.IfThen(FIsReference, "t", "f"));
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "url", FUrl);
        TMd.AppendTextNode(TMd.ModelClassRef.Instance, ParentElement, "link-valid", StrUtils.IfThen(FLinkValid, "t", "f"));
        {
            // The cached icon is freed after saving; the next Icon read rebuilds it where needed.
            object temp = FLinkIcon;
            SysUtils.FreeAndNil(ref temp);
            FLinkIcon = temp as TIcon;
        }
    }

    /// <summary>
    /// Reads back what Save wrote; a missing element becomes an empty string or false. FOwner and
    /// the cached icon are not changed.
    /// </summary>
    public void Load( IXMLNode ParentElement )
    {
        var V = new ElementCursor();
        V.ParentElement = ParentElement;
        FDescription = ReadNodeText( ref V, "description" );
        FFilePath = ReadNodeText( ref V, "file-path" );
        FUniqueId = ReadNodeText( ref V, "unique-id" );
        FIsLink = ReadNodeFlag( ref V, "is-link" );
        FIsReference = ReadNodeFlag( ref V, "is-ref" );
        FUrl = ReadNodeText( ref V, "url" );
        FLinkValid = ReadNodeFlag( ref V, "link-valid" );
    }

    /// <summary>
    /// Overload that searches by this attachment's own id.
    /// </summary>
    public TExternalDocument FindExternalDocument()
    {
        return FindExternalDocument(FUniqueId);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Reassigning the owner changes which storage unit later lookups and notifications use.
    /// </summary>
    [Browsable(false)]
    public TAttachedFilesExtender Owner
    {
        get { return FOwner; }
        set { FOwner = value; }
    }

    [Browsable(false)]
    public string FilePath
    {
        get { return FFilePath; }
    }

    [Browsable(false)]
    public string Url
    {
        get { return FUrl; }
    }

    [Browsable(false)]
    public string Description
    {
        get { return GetDescription(); }
        set { SetDescription(value); }
    }

    [Browsable(false)]
    public TIcon Icon
    {
        get { return GetIcon(); }
    }

    [Browsable(false)]
    public bool LinkValid
    {
        // Returns the cached flag; call ValidateLink first to get a current value.
        get { return FLinkValid; }
    }

    [Browsable(false)]
    public bool IsLink
    {
        get { return GetIsLink(); }
    }

    [Browsable(false)]
    public int Year
    {
        get { return GetYear(); }
        set { SetYear(value); }
    }

    [Browsable(false)]
    public string Category
    {
        get { return GetCategory(); }
        set { SetCategory(value); }
    }

    #endregion

    #region Static methods

    public string GetExternalDocumentUniqueId( int Index )
    {
        return GetExternalDocumentUniqueId(GetAppStorageUnit(), Index);
    }

    /// <summary>
    /// Reads the "uniqueid" of the document at Index, which is passed straight to the manager's
    /// indexer.
    /// </summary>
    public static string GetExternalDocumentUniqueId( TBaseAppStorageUnit AppStorageUnit, int Index )
    {
        TExternalDocument ExternalDocument;

        ExternalDocument = ((TAuditStorageUnit)(object)AppStorageUnit).ExternalDocumentManager[Index];
        return TXml.GetTextElement(ExternalDocument.MetaData.GetDocumentElement(), "uniqueid");
    }

    /// <summary>
    /// Compares only the file name part of each document's original file name, ignoring case, so
    /// "C:\a\Plan.doc" matches "plan.doc". The first match is returned, or null when none matches
    /// or there is no storage unit.
    /// </summary>
    public static TExternalDocument FindExtDocFromOriginalName( string FileName, TBaseAppStorageUnit AppStorageUnit )
    {
        int AtIndex;

        int Count;

        TExternalDocument ExternalDocument;

        TAuditStorageUnit AuditStorageUnit;

        TExternalDocument Result = null;
        AuditStorageUnit = (TAuditStorageUnit)(object)AppStorageUnit;
        if ( AuditStorageUnit != null )
        {
            Count = AuditStorageUnit.ExternalDocumentManager.Count;
            for ( AtIndex = 0; AtIndex < Count; AtIndex++ )
            {
                ExternalDocument = AuditStorageUnit.ExternalDocumentManager[AtIndex];
                if ( SysUtils.AnsiSameText(FileName, SysUtils.ExtractFileName(ExternalDocument.OriginalFilename)) )
                {
                    Result = ExternalDocument;
                    break;
                }
            }
        }
        return Result;
    }

    /// <summary>
    /// Returns 0 for a null document; otherwise parses the "year" text with StrToInt.
    /// </summary>
    public static int GetExternalDocumentYear( TExternalDocument ExternalDocument )
    {
        int Result;

        IXMLNode ANode;

        Result = 0;
        if ( ExternalDocument != null )
        {
            ANode = ExternalDocument.MetaData.GetDocumentElement();
            ANode = ANode.GetChildNodes().GetNode("year");
            Result = SysUtils.StrToInt(ANode.GetText());
        }
        return Result;
    }

    /// <summary>
    /// Null documents are ignored. No notification is sent from here, so callers such as SetYear
    /// send it themselves.
    /// </summary>
    public static void SetExternalDocumentYear( TExternalDocument ExternalDocument, int Year )
    {
        IXMLNode ANode;

        if ( ExternalDocument != null )
        {
            ANode = ExternalDocument.MetaData.GetDocumentElement();
            ANode = ANode.GetChildNodes().GetNode("year");
            ANode.GetChildNodes().Clear();
            ANode.SetText(SysUtils.IntToStr(Year));
        }
    }

    public static bool GetExternalDocumentIsLink( TExternalDocument ExternalDocument )
    {
        return ExternalDocument.IsLink;
    }

    /// <summary>
    /// Returns the named child's text, or an empty string when that child is absent.
    /// </summary>
    private static string ReadNodeText( ref ElementCursor Cursor, string Name )
    {
        string Result;

        IXMLNode ANode;

        ANode = Cursor.ParentElement.GetChildNodes().GetNode(Name);
        if ( ANode != null )
            Result = ANode.GetText();
        else
            Result = "";
        return Result;
    }

    private static bool ReadNodeFlag( ref ElementCursor Cursor, string Name )
    {
        // Only the exact text "t" counts as true; anything else, including "T" or a missing node,
        // gives false.
        return ReadNodeText(ref Cursor, Name) == "t";
    }

    #endregion
}
}
