// 044: the unit class that the other key-ratio units start (its Units/ copy is a repeat of
// KeyRatioComparativeFileImportUnit.cs with placeholder nested types, left out), and the class references
// that the import, add-year and line-of-business forms name in their class-method Self parameters.
using Borland.Delphi;

namespace KeyRatioComparativeFileImportUnit.Units
{
	public static class KeyRatioComparativeFileImportUnit { public static void Initialize() { } }
}
namespace KeyRatioComparativeSTFileImportUnit
{
	public partial class TKeyRatioComparativeSTFileLoad
	{
		public class MetaClass : __na21253d601aa31a4612b438b { public static readonly MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TKeyRatioComparativeSTFileLoad).TypeHandle; } }
	}
}
namespace KeyRatioComparativeValueAddYearDlgUnit
{
	public partial class TComparativeValuesAddYearForm
	{
		public class ax : __na21253d601aa31a4612b438b { public static readonly ax fp = new ax(); public ax() { FInstanceTypeHandle = typeof(TComparativeValuesAddYearForm).TypeHandle; } }
	}
}
namespace LineInBusinessSelectionFormUnit
{
	public partial class TLineInBusinessSelectionForm
	{
		public class ay : __na21253d601aa31a4612b438b { public static readonly ay fq = new ay(); public ay() { FInstanceTypeHandle = typeof(TLineInBusinessSelectionForm).TypeHandle; } }
	}
}
namespace BasSniFormUnit
{
	public partial class TBasSniForm
	{
		public class MetaClass : Borland.Delphi.MetaClass { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TBasSniForm).TypeHandle; } }
		public static class i { public static MetaClass ec => MetaClass.Instance; }
	}
}
namespace LKFormUnit
{
	public partial class TLkForm
	{
		public class MetaClass : Borland.Delphi.MetaClass { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TLkForm).TypeHandle; } }
		public static class h { public static MetaClass eb => MetaClass.Instance; }
		/// <summary>The region list: the rows of the dialog's region tree.</summary>
		public static class RegionData { public static MetaClass Regions => MetaClass.Instance; }
		/// <summary>Finds the region tree's row ("code text") whose code is RegionCode.</summary>
		public static bool FindRegion(MetaClass Self, string RegionCode, out string Row)
		{
			TLkForm F = new TLkForm(null);
			try
			{
				for (int I = 0; I < F.TreeView1.Items.Count; I++)
					if (!F.TreeView1.Items[I].HasChildren && GetNumber(Self, F.TreeView1.Items[I].Text) == RegionCode) { Row = F.TreeView1.Items[I].Text; return true; }
			}
			finally { F.Free(); }
			Row = ""; return false;
		}
	}
}
namespace KeyRatioCalculatedValueDlgUnit
{
	public partial class TKeyRatioCalculatedValueDlgForm
	{
		public class MetaClass : Borland.Delphi.MetaClass { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TKeyRatioCalculatedValueDlgForm).TypeHandle; } }
	}
}
namespace KeyRatioComparativeSTFileImportUnit
{
	public partial class TKeyRatioComparativeSTFileLoad { public static class ae { public static MetaClass ex => MetaClass.Instance; } }
}
namespace KeyRatioComparativeFileImportUnit
{
	public partial class TKeyRatioComparativeFileLoad { public static class ag { public static readonly TKeyRatioComparativeFileLoad ez = null; } }
}
namespace KeyRatioComparativeFileModelUnit
{
	using KeyRatioComparativeSTFileImportUnit;
	using KeyRatioComparativeFileImportUnit;
	public partial class TKeyRatioComparativeFileModel
	{
		/// <summary>Reads the statistics file into this entry: an ST-format file for the given year, else the plain format.</summary>
		public bool LoadComparativeValues(string aFileName, string aTerms, int aYear)
		{
			TKeyRatioComparativeFileModel Model = this;
			return TKeyRatioComparativeSTFileLoad.FormatIsST(TKeyRatioComparativeSTFileLoad.ae.ex, aFileName)
				? TKeyRatioComparativeSTFileLoad.ReadFile(TKeyRatioComparativeSTFileLoad.ae.ex, aYear, aFileName, ref Model, false)
				: TKeyRatioComparativeFileLoad.ReadFile(TKeyRatioComparativeFileLoad.ag.ez, aFileName, ref Model, false);
		}
	}
}
namespace KeyRatioConvertOldFormatUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	public partial class TKeyRatioConvertOldFormat
	{
		internal KeyRatioModelManagerClassUnit.TKeyRatioModelManager FManager;
		/// <summary>An old-format year: the next financial year of YearList (start and end dates in pairs) is added,
		/// then each term entry's values go to it.</summary>
		internal void ReadYear(IXMLNode Node, TDateTime[] YearList)
		{
			int N = FEngineModel.Years.ModelCount() * 2;
			if (YearList != null && N + 1 < YearList.Length) FManager.AddFinancialYear(YearList[N], YearList[N + 1]);
			IXMLNode Models = Node.GetChildNodes().FindNode("mdl");
			for (int I = 0; Models != null && I < Models.GetChildNodes().GetCount(); I++)
				AddTermValues(Models.GetChildNodes().GetNode(I).GetChildNodes().FindNode("id").GetText(), Models.GetChildNodes().GetNode(I));
		}
	}
}
namespace KeyRatioFrameClassesUnit
{
	using System.Linq;
	using Borland.Vcl;
	public partial class TKeyRatioFrameFactory
	{
		/// <summary>Tabbing runs down each year column in turn: the frame's edits ordered by column, then by row.</summary>
		internal void ArrangeTabOrder(int aFirstCol, int aLastCol)
		{
			var L = new System.Collections.ArrayList(); FTempFrame.GetTabOrderList(L);
			int Tab = 0;
			foreach (TWinControl W in L.Cast<TWinControl>().OrderBy(w => w.Left).ThenBy(w => w.Top).ToList()) W.TabOrder = Tab++;
		}
	}
}
