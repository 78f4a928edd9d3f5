// PrintDlgUnit (001): the print dialog's "create new" constructor (owner, dummy, create mode) that its class reference's
// alternate creation path calls, as the other forms of 001 declare it; the first commit's half lacks it.
namespace PrintDlgUnit
{
  partial class TPrintDlgForm
  {
    public TPrintDlgForm(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) { }
  }
}
