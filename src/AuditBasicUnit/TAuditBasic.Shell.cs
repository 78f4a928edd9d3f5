// TAuditBasic members that 073's shell calls and the repository lacks (073: ApplicationUpdate, MainWindow).
namespace AuditBasicUnit
{
	public partial class TAuditBasic
	{
		/// <summary>The edition part of the update index file name (UpdateXmlIndex + this + ".xml"); one edition here.</summary>
		public static string GetPartOfXMLFileName() => "";
		/// <summary>Stops a hosted VCL view redrawing while the main window is sized; the VCL stand-in draws nothing.</summary>
		/// <summary>A GUID with braces, as most callers ask (CreateGUID(false)).</summary>
		public static string CreateGUID() => CreateGUID(false);
		public static void RisizeStart_FlickerFix(Borland.Vcl.TWinControl control) { }
		public static void RisizeEnd_FlickerFix(Borland.Vcl.TWinControl control) { }
	}
}
