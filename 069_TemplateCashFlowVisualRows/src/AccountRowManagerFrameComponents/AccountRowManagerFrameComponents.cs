/*
 * Declares two abstract VCL control bases that host frames program against. A row-data control is
 * initialized with a visual row manager, told which row is selected, asked to save changes and
 * given a callback that returns the current row. A settings control is initialized with the
 * account row manager tree frame. Both constructors only pass the owner to TWinControl.
 */
using Borland.Vcl;
using Microsoft.Win32;

using Borland.Delphi;

namespace AccountRowManagerFrameComponents
{
    [TUnitName("AccountRowManagerFrameComponents")]
    #region TRowDataComponent 
	public abstract class TRowDataComponent : TWinControl
	{
		public abstract void Init(CustomVisualRows.TCustomVisualRowManager aRowManager);
		
		public abstract void SelectRow(CustomVisualRows.TCustomVisualRow aRow);
		
		public abstract void SaveChanges();


		/// <summary>
		///  SetGetCurrentRowEvent: sets event to retrieve current row
		/// </summary>
		public abstract void SetGetCurrentRowEvent(CustomVisualRows.TGetCurrentRowEvent Event);



		public TRowDataComponent(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}
	}
    #endregion
	
    #region TRowManagerSettingsComponent 
	[TUnitName("AccountRowManagerFrameComponents")]
	public abstract class TRowManagerSettingsComponent : TWinControl
	{
		public abstract void Init(AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame aAccountRowManagerTreeFrame);
		
		public TRowManagerSettingsComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
    #endregion
}
