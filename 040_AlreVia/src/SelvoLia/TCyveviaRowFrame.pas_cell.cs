/*
 * Describes one cell of a row frame: its border sides, a gray shading from 0 to 100, an end
 * position and a border width in points, plus a single change handler. Setting Borders or
 * GrayBackground to a new value calls Changed, which invokes the stored handler. Equal compares
 * the border set, the shading and the end position, and Duplicate copies all five fields, the
 * handler included. DrawOnCanvas fills the shading and then paints each selected border as a solid
 * strip whose thickness comes from the border width and the resolution, restoring the brush color
 * afterwards.
 */
using System;

namespace SelvoLia
{
    [global::Borland.Delphi.TUnitName("SelvoLia")]
    public partial class TCell
    {
        /// <summary>
        /// Set only through the EndPosition property, which does not call Changed.
        /// </summary>
        internal int FEndPosition;
        /// <summary>
        /// A bit set of sides. DrawOnCanvas tests bsLeft, bsTop, bsRight and bsBottom individually.
        /// </summary>
        internal global::FrameTypesUnit.TBorderSet FBorders;
        /// <summary>
        /// A percentage where 0 means no fill and 100 gives black. The setter enforces the 0–100
        /// range.
        /// </summary>
        internal int FGrayBackground;
        internal global::Borland.Vcl.TNotifyEvent FOnChange;
        /// <summary>
        /// Starts at 1 point. It is converted to device pixels each time a border is drawn.
        /// </summary>
        internal double FBorderWidth;

        internal void SetBorders(global::FrameTypesUnit.TBorderSet ABorders)
        {
            // Assigning the current value does nothing, so no change notification is raised.
            if(ABorders != FBorders)
            {
                FBorders = ABorders;
                Changed();
            }
        }

        internal void SetGrayBackground(int ABackground)
        {
            // The range check runs only for a new value, so assigning the current value never
            // throws.
            if(ABackground != FGrayBackground)
            {
                if(ABackground < 0 || ABackground > 100)
                {
                    throw new global::System.Exception("Error in TCell.SetGrayBackground: Background must have a value between 0 and 100");
                }

                FGrayBackground = ABackground;
                Changed();
            }
        }

        public TCell()
        {
            FBorders = 0;
            FEndPosition = 0;
            FGrayBackground = 0;
            FBorderWidth = 1;
            FOnChange = null;
        }

        public bool Equal(global::SelvoLia.TCell ACell)
        {
            bool result;
            // The same instance is always equal to itself. Otherwise only the border set, shading
            // and end position are compared, and border width and handler are ignored.
            if(!object.Equals(ACell, this) && (ACell.FBorders != this.FBorders || ACell.FGrayBackground != this.FGrayBackground || ACell.FEndPosition != this.FEndPosition))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        public global::SelvoLia.TCell Duplicate()
        {
            global::SelvoLia.TCell result = new global::SelvoLia.TCell()
            ;
            result.FBorders = this.FBorders;
            result.FGrayBackground = this.FGrayBackground;
            result.FEndPosition = this.FEndPosition;
            // The copy shares the original's change handler, so changes to either cell notify the
            // same target.
            result.FOnChange = this.FOnChange;
            result.FBorderWidth = this.FBorderWidth;
            return result;
        }

        /// <summary>
        /// Virtual, so a subclass can react to changes. With no handler stored it does nothing.
        /// </summary>
        public virtual void Changed()
        {
            if(FOnChange != null)
            {
                FOnChange(this);
            }
        }

        public double BorderWidthInPoints()
        {
            return FBorderWidth;
        }

        public void SetBorderWidthInPoints(double Width)
        {
            FBorderWidth = Width;
        }

        /// <summary>
        /// The accessors are marked Synchronized, so reads and writes of the handler are serialized
        /// on this instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public global::Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(global::Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public event global::Borland.Vcl.TNotifyEvent OnChange
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The event holds a single handler. Adding replaces the stored one instead of
                // combining them.
                set_OnChange(value);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removal clears the handler only when it is the one currently stored.
                if(get_OnChange() == value)
                {
                    set_OnChange(null);
                }
            }
        }

        /// <summary>
        /// The brush color is saved first and restored in the finally block, so the caller's canvas
        /// is unchanged even if drawing throws.
        /// </summary>
        public void DrawOnCanvas(global::Borland.Vcl.TCanvas ACanvas, global::Borland.Vcl.TRect ARect, int Res, bool DrawRightBorder)
        {
            int Color;
            global::Borland.Vcl.TColor SavedColor = ACanvas.Brush.Color;
            try
            {
                checked
                {
                    // Shading is a gray level; example with 25: 255 - round(0.25 * 255) = 191 in
                    // all three color channels. The value 100 gives 255 - 255 = 0, which is black.
                    if(FGrayBackground > 0)
                    {
                        Color = (int) (255L - (long) global::System.Math.Round(FGrayBackground / 100d * 255));
                        ACanvas.Brush.Color = unchecked((global::Borland.Vcl.TColor)(Color + (Color << 8) + (Color << 16)));
                        ACanvas.FillRect(ARect);
                    }
                }

                // Borders are drawn as filled rectangles with brush color 0.
                ACanvas.Brush.Color = unchecked(0x0);
                if((Borders & global::FrameTypesUnit.TBorderSet.bsLeft) != 0)
                {
                    // Each border is a strip inside ARect, as thick as BorderWidthInPoints
                    // converted at Res, running along the matching edge.
                    ACanvas.FillRect(global::Borland.Vcl.Units.Types.Rect(ARect.Left, ARect.Top, ARect.Left + global::VelriVo.Units.VelriVo.PointsToRes(BorderWidthInPoints(), Res), ARect.Bottom));
                }

                if((Borders & global::FrameTypesUnit.TBorderSet.bsTop) != 0)
                {
                    ACanvas.FillRect(global::Borland.Vcl.Units.Types.Rect(ARect.Left, ARect.Top, ARect.Right, ARect.Top + global::VelriVo.Units.VelriVo.PointsToRes(BorderWidthInPoints(), Res)));
                }

                // The right border is drawn only when the caller asks for it, even if bsRight is
                // set.
                if(DrawRightBorder && (Borders & global::FrameTypesUnit.TBorderSet.bsRight) != 0)
                {
                    ACanvas.FillRect(global::Borland.Vcl.Units.Types.Rect(ARect.Right - global::VelriVo.Units.VelriVo.PointsToRes(BorderWidthInPoints(), Res), ARect.Top, ARect.Right, ARect.Bottom));
                }

                if((Borders & global::FrameTypesUnit.TBorderSet.bsBottom) != 0)
                {
                    ACanvas.FillRect(global::Borland.Vcl.Units.Types.Rect(ARect.Left, ARect.Bottom - global::VelriVo.Units.VelriVo.PointsToRes(BorderWidthInPoints(), Res), ARect.Right, ARect.Bottom));
                }
            }
            finally
            {
                // Restores the brush color after both the shading fill and the border fills.
                ACanvas.Brush.Color = SavedColor;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public int EndPosition
        {
            get
            {
                return FEndPosition;
            }

            set => FEndPosition = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::FrameTypesUnit.TBorderSet Borders
        {
            get
            {
                return FBorders;
            }

            set => SetBorders(value);
        }

        [global::System.ComponentModel.Browsable(false)]
        public int GrayBackground
        {
            get
            {
                return FGrayBackground;
            }

            set => SetGrayBackground(value);
        }

        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string ClassName(global::SelvoLia.TCell.br Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(global::SelvoLia.TCell.br Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::SelvoLia.TCell.br Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(global::SelvoLia.TCell.br Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(global::SelvoLia.TCell.br Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::SelvoLia.TCell.br Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string MethodName(global::SelvoLia.TCell.br Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
