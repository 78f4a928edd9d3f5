// The class references of 072's TTemplateManager that 072's template file utilities and 069's model manager pass to
// GetTemplateList (built with 069, which builds 072's picker).
namespace TemplateManagerUnit
{
  partial class TTemplateManager {
    public class MetaTTemplateManager : MetaClass { public static new MetaTTemplateManager Instance = new MetaTTemplateManager(); }
    public class __na470db0d4169fb55d3b458eb : MetaClass { public static new __na470db0d4169fb55d3b458eb __nb235c1e93c71e7796b98d39c = new __na470db0d4169fb55d3b458eb(); } }
}
