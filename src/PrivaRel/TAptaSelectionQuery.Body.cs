// 027: GarvoLia.TAptaSelectionQuery's .cs is only its factory shell; the query's body (fields, XML, Assign) stands in
// GarvoLia/PrivaRel.cs as TTellanexSelectionQuery, which 001 also names. The shell takes it as its base.
namespace GarvoLia
{
	public partial class TAptaSelectionQuery : TTellanexSelectionQuery
	{
		public new TAptaSelectionQuery Duplicate(bool SameId = false) { TAptaSelectionQuery Result = new TAptaSelectionQuery(); Result.Assign(this, SameId); return Result; }
	}
}
