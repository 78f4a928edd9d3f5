// ChooseMallFormUnit (001): the CreateNew constructor that the form's class reference calls and nothing declares.
using System.ComponentModel;
using Borland.Vcl;

namespace ChooseMallFormUnit
{
  partial class TChooseMallForm
  {
    public TChooseMallForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
  }
}
