// MvModelUnit: TMd's class reference (TMd.j.dn) under the names that 001's step models pass as Self to AppendTextNode.
namespace MvModelUnit
{
  partial class TMd
  {
    public static MetaClass svcq => j.dn;
    public static MetaClass ModelXmlDocVersions => j.dn;
  }
}
