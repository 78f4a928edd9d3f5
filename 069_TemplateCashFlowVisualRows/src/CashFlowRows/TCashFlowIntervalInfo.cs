/*
 * Gives an interval its own list of row accounts, created by either constructor with the interval
 * as owner and freed in Destroy before the inherited teardown. GetAccounts hands the accounts out
 * as proxies.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using AccountIntervalUnit;
using CashFlowRows.Units;
using System.Runtime.CompilerServices;
using RowAccountUnit;
namespace CashFlowRows
{
	//---------------------------------------------------------------------------
	// TCashFlowIntervalInfo
	//---------------------------------------------------------------------------
	
	[Borland.Delphi.TUnitNameAttribute("CashFlowRows")]
	public class TCashFlowIntervalInfo : TIntervalInfo
	{
		/// <summary>
		/// Runs the CashFlowRows unit's static initialization before this type is first used.
		/// </summary>
		static TCashFlowIntervalInfo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
		}
		
		// TCashFlowIntervalInfo
		
		internal TRowAccountList FAccounts;
		
		public TCashFlowIntervalInfo() : base()
		{
			FAccounts = new TRowAccountList(this);
		}
		
		public TCashFlowIntervalInfo([In] string aStartId, [In] string aStopId, [In] AccountIntervalUnit.TIntervalInfoKind aKind) : base(aStartId, aStopId, aKind)
		{
			FAccounts = new TRowAccountList(this);
		}
		
		public override void Destroy()
		{
			// The Disposed_ flag turns a second Destroy into a no-op, so FAccounts is freed only
			// once.
			if (!Disposed_)
			{
				FAccounts.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void GetAccounts([In] TObjectList aAccountProxyList)
		{
			int i = 0;
			int iTop = 0;
			// With no Owner, the caller's list is left untouched. Otherwise one proxy per account
			// is appended after any existing entries: 3 accounts give iTop 2 and three proxies.
			if (Owner != null)
			{
				iTop = FAccounts.Count - 1;
				for (i = 0; i <= iTop; i++)
					aAccountProxyList.Add(new TAccountProxy(FAccounts[i], FAccounts));
			}
		}
		
		[Browsable(false)]
		public TRowAccountList Accounts
		{
			get
			{
				return FAccounts;
			}
		}
	}
}
