// 027 GarvoLia: TAptaSelectionQueries.FindQuery, which 001's audit step handler calls to find a connected query by its id.
namespace GarvoLia
{
	public partial class TAptaSelectionQueries
	{
		/// <summary>The query whose Id is QueryId (GUIDs, compared without case), or null.</summary>
		public TAptaSelectionQuery FindQuery(string QueryId)
		{
			for (int I = 0; I < Count; I++)
				if (string.Equals(this[I].Id, QueryId, System.StringComparison.OrdinalIgnoreCase)) return this[I];
			return null;
		}
	}
}
