// FileArchiveInterface, ZipArchiveUnit, DirectoryArchiveUnit: members the first commit calls on its own classes
// without declaring them (Free of the metadata; the archives' metaclass instances).
namespace FileArchiveInterface { partial class TFileArchiveMetaData { public void Free() { Dispose(); } } }
namespace ZipArchiveUnit { partial class TZipArchive { partial class MetaTZipArchive { public static new MetaTZipArchive Instance; } } }
namespace DirectoryArchiveUnit { partial class TDirectoryArchive { partial class MetaTDirectoryArchive { public static new MetaTDirectoryArchive Instance; } } }
namespace VelriVo { partial class TCyveviaFrame { partial class TCyveviaFrameClass { internal static TCyveviaFrameClass pe; } } }
