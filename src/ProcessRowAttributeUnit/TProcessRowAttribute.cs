// ProcessRowAttributeUnit: TProcessRowAttribute's class reference (m) under the obfuscated name that the routine
// description and account-row models pass as Self to GetPosts.
namespace ProcessRowAttributeUnit
{
  partial class TProcessRowAttribute { public class __n2b9f723229548e9380e3be41 : m { public static readonly __n2b9f723229548e9380e3be41 __nb235c1e93c71e7796b98d39c = new __n2b9f723229548e9380e3be41(); } }
}
