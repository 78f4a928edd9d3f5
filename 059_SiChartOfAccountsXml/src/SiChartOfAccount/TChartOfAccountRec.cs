/*
 * Holds one chart-of-accounts entry as a value type: an account code, its name and two integer
 * fields.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;


namespace SiChartOfAccount
{
	[StructLayout(LayoutKind.Auto), TUnitName("SiChartOfAccount")]
	public struct TChartOfAccountRec
	{
		public string Account;
		public string AccountName;
		public int Rsv1;
		public int Rsv2;
	}
}
