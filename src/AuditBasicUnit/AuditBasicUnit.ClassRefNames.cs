// AuditBasicUnit (001): TCustomerExtensions' class reference under the name TMeta (the shared instance ih.bpl).
namespace AuditBasicUnit
{
  partial class TCustomerExtensions { public static class TMeta { public static Borland.Delphi.MetaClass Instance => ih.bpl; } }
}
