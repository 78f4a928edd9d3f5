// AttachedFileExtenderUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AttachedFileExtenderUnit { partial class TAttachedFile { partial class gk { internal static gk bnq; } } }
namespace AttachedFileExtenderUnit { partial class TTAttachedFilesExtenderFactory { partial class wd { internal static wd cdb; } } }
