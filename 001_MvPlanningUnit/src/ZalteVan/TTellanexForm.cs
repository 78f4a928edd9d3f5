/*
 * VCL form whose constructor only passes its owner to the TForm base.
 */
using System.ComponentModel;


namespace ZalteVan
{
#pragma warning disable 109

	public class TTellanexForm : Borland.Vcl.TForm
    { 
        public TTellanexForm(Component AOwner)
        : base(AOwner)
        {
        }

    } // }}
}
