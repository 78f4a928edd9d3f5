// OpenDgdTemplatesService: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace OpenDgdTemplatesService
{
  partial class TOpenDgdTemplatesService { partial class pm { public static pm bwk; } }
}
