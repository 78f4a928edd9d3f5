/*
 * Holds one closing balance as a component with two unique ids, an account id kept as text, and an
 * amount and quantity as Currency. IntAccountId has no field of its own: it reads and writes
 * AccountId.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;

namespace SieModelPart2Unit
{
	/// <summary>
	/// Part II of the SIE object model: Balances
	/// </summary>
	[TUnitName("SieModelPart2Unit")]
	public partial class TClosingBalance : Component
	{
		internal int GetIntAccountId()
		{
			int Result = -1;
			// Text that is not a valid integer, such as "12A", yields 0, so the -1 above is never
			// returned.
			Result = SysUtils.StrToIntDef(FAccountId, 0);
			return Result;
		}

		internal void SetIntAccountId(int AIntAccountId)
		{
			// Stores the decimal text, so 1930 becomes "1930" and replaces the previous AccountId.
			FAccountId = SysUtils.IntToStr(AIntAccountId);
		}
		
		public TClosingBalance(Component AOwner)
		{
			TComponentHelper.Create(this, null);
		}

		[TIdentifier("CreateWithUniqueId")]
		public TClosingBalance(int AUniqueId2, cm dummy = 0)
		{
			TComponentHelper.Create(this, null);
			// Only UniqueId2 is set here; the string UniqueId keeps its default.
			FUniqueId2 = AUniqueId2;
		}

		[Browsable(true)]
		public string UniqueId
		{
			get
			{
				return FUniqueId;
			}
			set
			{
				FUniqueId = value;
			}
		}

		[Browsable(true)]
		public int UniqueId2
		{
			get
			{
				return FUniqueId2;
			}
			set
			{
				FUniqueId2 = value;
			}
		}

		[Browsable(true)]
		public string AccountId
		{
			get
			{
				return FAccountId;
			}
			set
			{
				FAccountId = value;
			}
		}

		[Browsable(true)]
		public int IntAccountId
		{
			get
			{
				return GetIntAccountId();
			}
			set
			{
				SetIntAccountId(value);
			}
		}

		[Browsable(true)]
		public Currency Amount
		{
			get
			{
				return FAmount;
			}
			set
			{
				FAmount = value;
			}
		}

		[Browsable(true)]
		public Currency Quantity
		{
			get
			{
				return FQuantity;
			}
			set
			{
				FQuantity = value;
			}
		}
    }
}
