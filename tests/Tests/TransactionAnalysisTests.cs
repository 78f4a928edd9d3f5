using System.Linq;
using RanmarUnit;
using Xunit;

namespace Tests
{
	/// <summary>028's transaction analysis: the RANMAR generator that audit sampling draws its random start with.</summary>
	public class TransactionAnalysisTests
	{
		[Fact]
		public void RanmarSampleIsReproducibleFromItsSeed()
		{
			TRanmar r = TRanmar.GetInstance();
			r.RandomizeSeed = 123456;
			int[] first = Enumerable.Range(0, 20).Select(_ => r.RandomRange(0, 99)).ToArray();
			r.RandomizeSeed = 123456;
			Assert.Equal(first, Enumerable.Range(0, 20).Select(_ => r.RandomRange(0, 99)).ToArray());
			Assert.All(first, v => Assert.InRange(v, 0, 99));
			Assert.True(first.Distinct().Count() > 5);
			// bounds in either order, both inclusive
			Assert.All(Enumerable.Range(0, 50).Select(_ => r.RandomRange(7, 3)), v => Assert.InRange(v, 3, 7));
		}

		[Fact]
		public void RanmarSeedIsKeptNonNegativeBelowItsBound()
		{
			TRanmar r = TRanmar.GetInstance();
			r.RandomizeSeed = -42;
			Assert.Equal(42, r.RandomizeSeed);
			r.RandomizeSeed = 899999963 + 7;
			Assert.Equal(7, r.RandomizeSeed);
		}
	}
}
