/*
 * Form in the MideTec namespace whose constructor only forwards its owner component to the VCL
 * TForm base.
 */
using System.ComponentModel;
using System.Windows.Forms;

using ZalteVan;
using AuditPrint;
using BaseAppStorageUnit;
using ExternalDocumentUnit;
using Microsoft.Win32;
using MvModelUnit;
using MvNavigationTreeUnit;
using NavigationViewTypesUnit;
using AuditMvViewUnit;


namespace MideTec
{
#pragma warning disable 109
	
	public partial class TTellanexISAForm : Borland.Vcl.TForm
    {
        public TTellanexISAForm(Component AOwner)
        : base(AOwner)
        {
        } // }}
    }
}
