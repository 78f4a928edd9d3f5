/*
 * Supplies layout constants for stacking key-ratio rows (headline position 16, fields indented 8
 * further to 24, spacing 2, spacing 7 before a new headline, float field width 80). It also
 * provides a factory for labels whose height matches a TStrMvEdit, so each label lines up with an
 * edit beside it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Borland.Vcl;
using MvModelViewControlsUnit;
using MvModelViewControlsUnit.Units;

namespace KeyRatioFrameUtilsUnit.Units
{
    public sealed class KeyRatioFrameUtilsUnit
    {
        // * Type Section *
        #region ¤ Type Section ¤
        #endregion ¤ Type Section ¤

        // * Variable Section *
        #region ¤ Variable Section ¤
        private static TKeyRatioFloatMvEdit KeyRatioFloatMvEdit;
        #endregion ¤ Variable Section ¤

        // * Constructor/Destructor Section *
        #region ¤ Constructor/Destructor Section ¤
        #endregion ¤ Constructor/Destructor Section ¤

        // * Read Only Property Section *
        #region ¤ Read Only Property Section ¤
        #endregion ¤ Read Only Property Section ¤

        // * Constant Section *
        #region ¤ Constant Section ¤
        public const byte
            cHeadlineLeftPos = 16,
            cFieldLeftPos = cHeadlineLeftPos + 8,
            cDistance = 2,
            cDistanceNewHeadline = 7,
            cWidthOfFloatField = 80;
        #endregion ¤ Constant Section ¤

        // * Property Section *
        #region ¤ Property Section ¤
        #endregion ¤ Property Section ¤

        // * PUBLIC METHODS *
        #region ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤ public ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤
        // * Factory methods *
        public static TMvLabel FactoryMvLabel(Component aOwner, int aWidth, int aTop, int aLeft)
        {
            TMvLabel LResult;
            TStrMvEdit LMvEdit = new TStrMvEdit(null);

            LResult = new TMvLabel(aOwner);
            // If aOwner is not a TWinControl, the as-cast yields null and the label gets no
            // parent.
            LResult.Parent = aOwner as TWinControl;
            LResult.Top = aTop;
            LResult.Left = aLeft;
            LResult.Width = aWidth;
            LResult.Height = LMvEdit.Height;
            LResult.Layout = TTextLayout.tlBottom;
            LResult.AutoSize = false;
            // Sets 8 points in pixels, negated so it counts as character height: at 96 pixels per
            // inch, 96 * 8 / 72 = 10.67, which rounds to 11 and gives -11.
            LResult.Font.Height = -(int)Math.Round((Borland.Vcl.Units.Forms.Screen.PixelsPerInch * 8) / 72.0);

            // The edit was made with a null owner only to read its height, so it is freed here by
            // hand.
            LMvEdit.Free();

            return LResult;
        } // FactoryMvLabel
        #endregion ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤ public ¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤¤
    } // KeyRatioFrameUtilsUnit
}
