// TemporarySveSieOptionDlgUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace TemporarySveSieOptionDlgUnit
{
  partial class TTmpSieOptionsForm { partial class pw { public static pw bwu; } }
}
