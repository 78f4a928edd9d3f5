// The product's complex type kinds (unit XbrlComplexTypeUnit), from their callers in 023.
namespace XbrlComplexTypeUnit
{
	public enum TXbrlComplexTypeKind : byte { ctkSimple, ctkComplex }
}
