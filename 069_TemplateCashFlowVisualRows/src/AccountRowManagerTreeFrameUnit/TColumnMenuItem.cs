/*
 * VCL menu item that stores one TAvailableColumnInfo, read and written through Column; its
 * constructor only passes the owner on to TMenuItem.
 */
namespace AccountRowManagerTreeFrameUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    internal class TColumnMenuItem : Borland.Vcl.TMenuItem
    {
        internal AccountRowManagerTreeFrameUnit.TAvailableColumnInfo FColumn;
    	
        [System.ComponentModel.Browsable(false)]
        public AccountRowManagerTreeFrameUnit.TAvailableColumnInfo Column { get { return FColumn; } set { FColumn = value; } } 

        public TColumnMenuItem(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        
    }
} // "AccountRowManagerTreeFrameUnit"
