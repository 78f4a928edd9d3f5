/*
 * Holds six string constants, each marked with TResourceKeyString and serving as a resource key.
 * Each value is the unit name, a colon, then the constant's own name.
 */
namespace AptaQueryManagerStringsUnit.Units {
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;

	public sealed class AptaQueryManagerStringsUnit {
		/// <summary>
		/// Each key repeats its constant name after the unit prefix. A constant added here follows
		/// the same pattern as the other five, so that its key stays unique within the unit.
		/// </summary>
		[TResourceKeyString()]
		public const string cInvalidAptaTestPeriod = "AptaQueryManagerStringsUnit:cInvalidAptaTestPeriod";
		[TResourceKeyString()]
		public const string cInvalidAptaTestPercentage = "AptaQueryManagerStringsUnit:cInvalidAptaTestPercentage";
		[TResourceKeyString()]
		public const string cInvalidSmallestSumBaseAccount = "AptaQueryManagerStringsUnit:cInvalidSmallestSumBaseAccount";
		[TResourceKeyString()]
		public const string cInvalidSmallestSumDifference = "AptaQueryManagerStringsUnit:cInvalidSmallestSumDifference";
		[TResourceKeyString()]
		public const string cInvalidSelectionQueryAmountValue = "AptaQueryManagerStringsUnit:cInvalidSelectionQueryAmountValue";
		[TResourceKeyString()]
		public const string cInvalidSelectionQueryMUSValue = "AptaQueryManagerStringsUnit:cInvalidSelectionQueryMUSValue";
	}
}
