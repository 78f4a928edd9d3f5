// 046: what its halves name and declare nowhere: the class references (metaclass instances) the *.2 halves assign,
// the forms' CreateNew constructors, TJalmeRio's fields, and Free on the downloader and its controller.
using System.ComponentModel;
using Borland.Vcl;

namespace jalmeRio
{
	public partial class TJalmeRio
	{
		internal THttpDownloadController fController;
		internal string fUrl, fLocalFilePath;
		internal bool Disposed_;
		public static f x = new f();
		public void Free() { Dispose(); }
	}
	public partial class THttpDownloadController { public static g y = new g(); public void Free() { Dispose(); } }
}
namespace InternetSettingsFrameUnit { public partial class TInternetSettingsFrame { public static b t = new b(); } }
namespace HtmlBrowserUnit { public partial class THtmlBrowser { public static c u = new c(); } }
namespace InternetSettingsFormUnit
{
	public partial class TInternetSettingsForm
	{
		public static d v = new d();
		public TInternetSettingsForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
	}
}
namespace soldeNor { public partial class TJalmeRioroxySettings { public static e w = new e(); } }
namespace norriRel
{
	public partial class TProxySettingsForm
	{
		public static h z = new h();
		public TProxySettingsForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Env) : base(AOwner, Dummy, Env) { }
	}
}
namespace AlneTor { public partial class TCyveviaSMTPSettings { public static i aa = new i(); } }
