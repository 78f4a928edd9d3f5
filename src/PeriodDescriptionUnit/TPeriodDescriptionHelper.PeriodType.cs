// PeriodDescriptionUnit: ToShortPeriodDescription in the form TTiTigerBureauConnection calls it (with the kind of period).
namespace PeriodDescriptionUnit {
  public enum TPeriodType { ptArsredovisning }
  partial class TPeriodDescriptionHelper {
    public static string ToShortPeriodDescription(TPeriodType PeriodType, string PeriodDesc) { return ToShortPeriodDescription(PeriodDesc); }
  }
}
