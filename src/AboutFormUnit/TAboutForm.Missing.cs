// 033: the dispose guard and the CreateNew constructor that the about form's halves use and declare nowhere.
using System.ComponentModel;
using Borland.Vcl;

namespace AboutFormUnit
{
	public partial class TAboutForm
	{
		internal bool Disposed_;
		public TAboutForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
	}
}
