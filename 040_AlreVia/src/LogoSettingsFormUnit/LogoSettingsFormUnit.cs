/*
 * Two small wrapper classes each store one logo position value, vertical or horizontal, together
 * with an integer index, exactly as their constructors receive them. Neither class checks or
 * changes the pair after construction, and Free hands the instance to the Delphi runtime's
 * TObjectHelper.Free.
 */
using Borland.Delphi;
using LogoSettingsFormUnit.Units;
namespace LogoSettingsFormUnit
{
    public partial class TLogoVerticalPositionExtended
    {
        internal TLogoVerticalPosition FLogoVerticalPosition;
        /// <summary>
        /// Any int is kept as given, including negative values.
        /// </summary>
        internal int FIndex;
        public TLogoVerticalPositionExtended(TLogoVerticalPosition aLogoVerticalPosition, int aIndex) : base()
        {
            FLogoVerticalPosition = aLogoVerticalPosition;
            FIndex = aIndex;
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }
    public partial class TLogoHorizontalPositionExtended
    {
        internal TLogoHorizontalPosition FLogoHorizontalPosition;
        internal int FIndex;
        public TLogoHorizontalPositionExtended(TLogoHorizontalPosition aLogoHorizontalPosition, int aIndex) : base()
        {
            FLogoHorizontalPosition = aLogoHorizontalPosition;
            FIndex = aIndex;
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }
}
