// BureauNotesFormUnit: the class reference (metaclass) of TBureauNotesForm under the names ShowDlg and its caller use.
namespace BureauNotesFormUnit {
  partial class TBureauNotesForm {
    public class df : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public df() { FInstanceTypeHandle = typeof(TBureauNotesForm).TypeHandle; } }
    public new class MetaClass : df { public static readonly MetaClass Instance = new MetaClass(); }
  }
}
