// The metaclass singletons (obfuscated names f, g) that 067's metaclasses TTopicIDObjClass and TTopicIDListClass
// set in their static constructors but that the first commit does not declare.
namespace HelpSystemTopicIDCodingClasses
{
  public partial class TTopicIDObj { internal static TTopicIDObjClass f; }
  public partial class TTopicIDList { internal static TTopicIDListClass g; }
}
