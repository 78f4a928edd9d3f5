// TemplateFileListFrameUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace TemplateFileListFrameUnit
{
  partial class TTemplateFileList_Frame { partial class pq { public static pq bwo; } }
}
