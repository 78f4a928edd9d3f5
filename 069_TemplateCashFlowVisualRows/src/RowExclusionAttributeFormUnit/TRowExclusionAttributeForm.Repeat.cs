/*
 * Declares TRowExclusionAttributeForm, a VCL form whose constructor passes its owning component to
 * TForm.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace RowExclusionAttributeFormUnit
{
    [TUnitName("RowExclusionAttributeFormUnit")]
    public class TRowExclusionAttributeForm : TForm
    {
        public TRowExclusionAttributeForm(Component AOwner)
            :
            base(AOwner)
        {
        }
    }
}
