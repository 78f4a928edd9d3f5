/*
 * Kinds of trend a GraphTrend can request; ttLinear has the same value as Polynomial.
 */
namespace GraphDotNetImplementationAssembly
{
	public enum GraphTrendTypes
	{
		AverageX,
		AverageY,
		MinimumX,
		MinimumY,
		MaximumX,
		MaximumY,
		Polynomial,
		Exponent,
		Logarithmic,
		Power,
		Fourier,
		ttLinear = Polynomial // 001 (MvDiagram_AnalysisFrameUnit)
	}
}
