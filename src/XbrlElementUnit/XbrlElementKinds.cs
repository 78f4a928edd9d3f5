// The product's element kinds (unit XbrlElementUnit), from their callers in 023.
namespace XbrlElementUnit
{
	public enum TSubstitutionGroup : byte { sgItem, sgTuple, sgPart, sgDimension, sgHypercube }
	public enum TBalance : byte { bCredit, bDebit }
}
