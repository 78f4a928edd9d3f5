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
