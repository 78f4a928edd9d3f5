/*
 * Computes the smallest rectangle covering all visible child controls of a panel, in the same
 * coordinates as their BoundsRect.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ReUtilsUnit
{   

    [TUnitName("ReUtilsUnit")]
    public class TPanelHelper
    {
        static TPanelHelper()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ReUtilsUnit.Units.ReUtilsUnit).TypeHandle);
        }
        
        /// <summary>
        /// The first visible control seeds the result and each later one widens it by min/max, e.g.
        /// (10,10,50,40) and (30,5,80,20) give (10,5,80,40); hidden controls are skipped.
        /// </summary>
        public static TRect VisibleChildrensBoundingRect(TPanel Panel)
        {
            bool Found = false;
            TRect Result = default(TRect);

            for (int Index = 0; Index < Panel.ControlCount; Index++)
            {
	            if (Panel.get_Controls(Index).Visible)
	            {
		            if (Found)
		            {
			            TRect ControlRect = Panel.get_Controls(Index).BoundsRect;
			            Result.Left = Math.Min(ControlRect.Left, Result.Left);
			            Result.Top = Math.Min(ControlRect.Top, Result.Top);
			            Result.Right = Math.Max(ControlRect.Right, Result.Right);
			            Result.Bottom = Math.Max(ControlRect.Bottom, Result.Bottom);
		            }
		            else
		            {
			            Result=Panel.get_Controls(Index).BoundsRect;
		            }
		            Found = true;
	            }
            }
            // With no visible children, or no children at all, an empty rectangle at the origin is
            // returned.
            if (Found) return Result;
            else return Types.Rect(0,0,0,0);
        }
    };
}
