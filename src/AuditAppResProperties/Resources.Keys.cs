// 039: the resource strings' .resx is not in the repository: a string the program asks for returns its key.
namespace AuditAppRes.Properties
{
  partial class Resources
  {
    static Resources() { resourceMan = new Keys(); }
    class Keys : System.Resources.ResourceManager { public override string GetString(string name, System.Globalization.CultureInfo culture) => name; }
  }
}
