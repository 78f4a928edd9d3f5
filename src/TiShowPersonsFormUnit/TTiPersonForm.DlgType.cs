// TiShowPersonsFormUnit: ShowDlg in the form TTigerConnection.SelectPerson calls it (with the kind of dialog).
namespace TiShowPersonsFormUnit {
  partial class TTiPersonForm {
    public enum TDlgType { dtSelectPerson }
    public static int ShowDlg(TDlgType DlgType, string aSsn, string aName, tiPersonLightListUnit.TtiPersonLightList aList) { return ShowDlg(null, aSsn, aName, aList); }
  }
}
