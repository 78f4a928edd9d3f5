// 001: the CreateNew constructor that the form's class reference calls and nothing declares.
using System.ComponentModel;
using Borland.Vcl;

namespace SaveTemplateFormUnit
{
	partial class TSaveTemplateForm
	{
		public TSaveTemplateForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
		public static bool ShowDlg(pl Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref TemplatesUnit.TTemplateMetaDataRec MetaData, ref string FileName) => ShowDlg(AppStorageUnit, ref MetaData, ref FileName);
	}
}
