// SigningUtilsUnit (001): TSign's class reference under the name TMvAssignmentEntryFrame passes to SetSignumAndDate.
namespace SigningUtilsUnit
{
  partial class TSign { public class xb : Borland.Delphi.TClass { xb() : base(typeof(TSign)) { } public static readonly xb cdz = new xb(); } }
}
