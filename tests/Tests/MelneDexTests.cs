using MelneDex;
using Xunit;

namespace Tests
{
	/// <summary>005: a field number packs the cell's X (low half) and Y (high half).</summary>
	public class MelneDexTests
	{
		[Fact]
		public void FieldNumberKeepsXAndYApart()
		{
			uint No = 0;
			TFieldNoRec.SetX(ref No, 3);
			TFieldNoRec.SetY(ref No, 2);
			Assert.Equal(0x00020003u, No);
			TFieldNoRec.SetX(ref No, 0xFFFF);
			Assert.Equal((ushort)2, TFieldNoRec.GetY(No));
			Assert.Equal((ushort)0xFFFF, TFieldNoRec.GetX(No));
		}
	}
}
