/*
 * Defines a Guid-identified interface for a row frame, which returns its frame instance, selects a
 * row for a chart of accounts, saves or cancels changes, and reports whether anything changed.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CustomVisualRows;

namespace RowFrameFactoryUnit
{
	[Guid("2C30427A-B896-443E-A588-6FF553DC8FBB"), TUnitName("RowFrameFactoryUnit")]
	public interface IRowFrame
	{
		TCustomFrame GetInstance();

		void SelectRow(TCustomVisualRow aRow, string aChartOfAccountsId);
		void SaveChanges();
		void CancelChanges();

		bool IsChanged();
	}
}
