// MvModelUnit: DuplicateByStreaming as the conversion units call it (001): on the manager instance, or with the manager
// where the class reference goes, and the class reference type under the name MetaClass. Self is not read.
namespace MvModelUnit
{
  public partial class TModelManager
  {
    public class MetaClass : k { }
    public static TMd DuplicateByStreaming(TModelManager Self, TMd Md, string NewId = "") => DuplicateByStreaming((k)null, Md, NewId);
    public TMd DuplicateByStreaming(TMd Md, string NewId) => DuplicateByStreaming((k)null, Md, NewId);
  }
}
