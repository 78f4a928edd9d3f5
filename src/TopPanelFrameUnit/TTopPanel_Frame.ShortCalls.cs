// TopPanelFrameUnit: the top panel's model builders called without the class reference (001's work paper model).
namespace TopPanelFrameUnit
{
	partial class TTopPanel_Frame
	{
		public static void EstablishClientRespSignAndDateMd(MvModelUnit.TMd aModel, string Sign, string Position, Borland.Delphi.TDateTime Date, bool ShowWarning = false) => EstablishClientRespSignAndDateMd(hb.boh, aModel, Sign, Position, Date, ShowWarning);
		public static void EstablishAuditRespSignAndDateMd(MvModelUnit.TMd aModel, string Sign, string Position, Borland.Delphi.TDateTime Date, bool ShowWarning = false) => EstablishAuditRespSignAndDateMd(hb.boh, aModel, Sign, Position, Date, ShowWarning);
		public static void EstablishApprovedByMd(MvModelUnit.TMd aModel, string Sign, string aPosition, Borland.Delphi.TDateTime Date) => EstablishApprovedByMd(hb.boh, aModel, Sign, aPosition, Date);
	}
}
