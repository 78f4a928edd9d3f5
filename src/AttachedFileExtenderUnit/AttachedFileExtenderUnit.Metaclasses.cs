// AttachedFileExtenderUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AttachedFileExtenderUnit { partial class TTAttachedFilesExtenderFactory { public partial class ClassRef : Borland.Delphi.TMetaClass { public ClassRef() { FInstanceTypeHandle = typeof(TTAttachedFilesExtenderFactory).TypeHandle; } } } }
namespace AttachedFileExtenderUnit
{
  // The overload markers that TAttachedFile's class reference (001's AttachedFileExtenderUnit.Metaclasses.cs) passes to pick a named constructor;
  // each leads to the constructor the class declares with its own marker (CreateLink, CreateExternalFile,
  // CreateExternalFileReference, CreateReference, CreateUrl).
  partial class TAttachedFile
  {
    public enum aer : byte { __n31b70e07c9f9bbd8e36c504f }
    public enum aes : byte { __n31b70e07c9f9bbd8e36c504f }
    public enum aet : byte { __n31b70e07c9f9bbd8e36c504f }
    public enum aeu : byte { __n31b70e07c9f9bbd8e36c504f }
    public enum aev : byte { __n31b70e07c9f9bbd8e36c504f }
    public TAttachedFile(TAttachedFilesExtender Owner, string LinkedFilePath, string Description, aer a) : this(Owner, LinkedFilePath, Description, LinkOptions.None) { }
    public TAttachedFile(TAttachedFilesExtender Owner, string FilePath, string Description, int Year, string Category, aes a) : this(Owner, FilePath, Description, Year, Category, ExternalFileOptions.None) { }
    public TAttachedFile(TAttachedFilesExtender Owner, string FilePath, string Description, int Year, string Category, aet a) : this(Owner, FilePath, Description, Year, Category, ExternalFileReferenceOptions.None) { }
    public TAttachedFile(TAttachedFilesExtender Owner, string UniqueId, string Description, aeu a) : this(Owner, UniqueId, Description, ReferenceOpenOptions.None) { }
    public TAttachedFile(TAttachedFilesExtender Owner, string Url, string Description, aev a) : this(Owner, Url, Description, UrlOptions.None) { }
  }
}
