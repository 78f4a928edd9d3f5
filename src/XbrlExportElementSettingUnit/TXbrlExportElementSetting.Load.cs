// TXbrlExportElementSetting's reading of a saved item (Load, the reverse of Save) and the selectors da..dd by which the export
// settings pick its constructors; the first commit calls them and lacks them.
using Borland.Vcl;
using XbrlUtilsUnit;

namespace XbrlExportElementSettingUnit
{
	partial class TXbrlExportElementSetting
	{
		public static class da { public const CreateStandard esItem = CreateStandard.Default; }
		public static class db { public const CreateTuple esTuple = CreateTuple.Default; }
		public static class dc { public const CreateDimension esHyperCube = CreateDimension.Default; }
		public static class dd { public const CreateLinkbase esExtendedLink = CreateLinkbase.Default; }

		/// <summary>Reads what Save writes: id, kind, caption, and for elements ref, period, numeric flag, dimensions; then the children.</summary>
		internal void Load(IXMLNode Node)
		{
			FUniqueId = int.Parse(TXbrlUtils.GetAttributeStr(Node, "id"));
			FKind = (TXbrlExportElementKind)int.Parse(TXbrlUtils.GetAttributeStr(Node, "kind"));
			FCaption = TXbrlUtils.GetAttributeStr(Node, "caption");
			if (FKind != TXbrlExportElementKind.eekLinkbase)
			{
				FRefName = TXbrlUtils.GetAttributeStr(Node, "ref");
				switch (TXbrlUtils.GetAttributeStr(Node, "period"))
				{
					case "duration": FPeriodType = XbrlPackageTypes.TXbrlPeriodType.ptDuration; break;
					case "instant": FPeriodType = XbrlPackageTypes.TXbrlPeriodType.ptInstant; break;
					case "forever": FPeriodType = XbrlPackageTypes.TXbrlPeriodType.ptForever; break;
				}
				FIsNumeric = TXbrlUtils.GetAttributeStr(Node, "numeric") == "1";
				IXMLNode d = Node.GetChildNodes().FindNode("dimension");
				if (d != null) { FDimensionList = new TDimensionList(); FDimensionList.Load(d); }
			}
			IXMLNode c = Node.GetChildNodes().FindNode("child-list");
			if (c != null) FChildren.Load(c, FKind == TXbrlExportElementKind.eekDimension ? this : FPrimaryItem);
		}
	}
}
