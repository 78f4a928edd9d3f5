// 001: the CreateNew constructor that the form's class reference calls with the create-mode marker.
using System.ComponentModel;
using Borland.Vcl;

namespace SelectAuditStepPrintoutOptionsFormUnit
{
	partial class TSelectAuditStepPrintoutOptions
	{
		public TSelectAuditStepPrintoutOptions(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
	}
}
