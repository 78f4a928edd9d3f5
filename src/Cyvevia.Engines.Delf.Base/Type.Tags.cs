namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>The host's field type tags, as the wire format of BParam names them, on the engine's type numbers:
	/// four integer kinds, four double kinds, and the text-encoded date, person number and extended types.</summary>
	public abstract partial class Type
	{
		public const int tagInt = TypetagInt, tagFloat = TypetagEnclNo, tagMath = TypetagInstanceNo, tagCount = TypetagAmount;
		public const int tagBool = TypetagBool, tagString = TypetagString;
		public const int tagDouble = TypetagDouble, tagDouble1 = TypetagShare, tagDouble2 = TypetagPercent, tagDouble3 = TypetagCurrency;
		public const int tagDate = TypetagDate, tagSsn = TypetagSsn, tagStringEnc = TypetagEncoded;
	}
}
