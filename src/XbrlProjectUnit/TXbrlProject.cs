// The product's XBRL project (unit XbrlProjectUnit): archives of taxonomies with their export settings, written from its callers (023's definition dialog, 022).
using System.Collections.Generic;
using XbrlExportSettingsUnit;
using XbrlTaxonomyUnit;

namespace XbrlProjectUnit
{
	public class TXbrlProject
	{
		public class TProjectTaxonomy
		{
			public int UniqueId;
			public string Description;
			public TXbrlTaxonomy Taxonomy;
			public TXbrlExportSettings ExportSettings;
			public TProjectTaxonomy(int aUniqueId, string aDescription, TXbrlTaxonomy aTaxonomy, TXbrlExportSettings aExportSettings)
			{ UniqueId = aUniqueId; Description = aDescription; Taxonomy = aTaxonomy; ExportSettings = aExportSettings; }
		}
		public class TProjectArchive
		{
			readonly List<TProjectTaxonomy> FTaxonomies = new List<TProjectTaxonomy>();
			public string Description;
			public TProjectArchive(string aDescription) { Description = aDescription; }
			public int Count { get { return FTaxonomies.Count; } }
			public TProjectTaxonomy this[int Index] { get { return FTaxonomies[Index]; } }
			public void Add(TProjectTaxonomy Taxonomy) { FTaxonomies.Add(Taxonomy); }
		}
		readonly List<TProjectArchive> FArchives = new List<TProjectArchive>();
		public int ArchiveCount { get { return FArchives.Count; } }
		public TProjectArchive this[int Index] { get { return FArchives[Index]; } }
		public void Add(TProjectArchive Archive) { FArchives.Add(Archive); }
		/// <summary>The taxonomy with this unique id in any archive, or null.</summary>
		public TProjectTaxonomy GetTaxonomy(int UniqueId)
		{
			foreach (TProjectArchive a in FArchives)
				for (int i = 0; i < a.Count; i++)
					if (a[i].UniqueId == UniqueId) return a[i];
			return null;
		}
	}
}
