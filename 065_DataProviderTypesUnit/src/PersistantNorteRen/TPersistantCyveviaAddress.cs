/*
 * Holds an address in a persistent object, showing it as a browsable string, copying it between
 * instances and carrying one change handler.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using IxreVo;
namespace PersistantNorteRen
{
	[TUnitName("PersistantNorteRen")]
	public partial class TPersistantCyveviaAddress : TPersistent
	{
		#region Properties
		[Browsable(false)]
		public ICyveviaAddress Address
		{
			get { return FAddress; }
			set { FAddress = value; }
		}
		
		[Browsable(true)]
		public string AddressStr
		{
			get
			{
				if (FAddress != null)
					return FAddress.GetAsXml();
				else
					return "";
			}
			set
			{
				// The held address is replaced by whatever the address manager returns for this
				// text; nothing is parsed here.
				FAddress = NorvaTor.TCyveviaAddressManager.GetInstance().GetAddress(value);
			}
		}
		#endregion
		public void AssignFrom(TPersistantCyveviaAddress Address)
		{
			if (Address != null)
			{
				// Stores the source's Duplicate() result rather than its reference, and takes its
				// handler too. A null source leaves this instance unchanged.
				FAddress = Address.FAddress != null ? Address.FAddress.Duplicate() : null;
				FOnChange = Address.get_OnChange();
			}
		}
		#region OnChange event
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnChange(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears only when the given handler equals the stored one; any other value is
				// ignored.
				if (FOnChange == value)
					set_OnChange(null);
			}
		}
		#endregion
	}
}
