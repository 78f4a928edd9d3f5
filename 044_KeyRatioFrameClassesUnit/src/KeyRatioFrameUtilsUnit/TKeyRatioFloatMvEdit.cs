/*
 * A float edit with fixed decimals, thousand separators and an 8-point font that tracks whether a
 * change happens while the user is in the field. Enter stores the text without spaces in TempValue
 * and sets OnEnterIsRun; change and exit clear the flag, so subclasses can tell a typed edit from
 * other changes. SetFontOverride and ResetFont switch between an italic purple override look and
 * the parent frame's font, depending on ShowOverrides.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Forms = Borland.Vcl.Units.Forms;

using MvModelViewControlsUnit;

namespace KeyRatioFrameUtilsUnit
{
    [TUnitNameAttribute("KeyRatioFrameUtilsUnit")]
    public class TKeyRatioFloatMvEdit : TFloatMvEdit
    {
        protected internal bool FShowOverrides;
        protected internal string TempValue;
        protected internal bool OnEnterIsRun;
        public TKeyRatioFloatMvEdit(Component aOwner, int aTop, int aLeft, int aNumberOfDecimals)
            : base(aOwner)
        {
            this.Parent = aOwner as TWinControl;
            this.Top = aTop;
            this.Left = aLeft;
            // A negative height sets the character height in pixels for 8 points. At 96 PPI, 96 *
            // 8 / 72 ≈ 10.67 rounds to 11, giving -11.
            this.Font.Height = -(int)System.Math.Round((Forms.Screen.PixelsPerInch * 8) / 72d);
            ThousandSep = true;
            // Equal MinDec and MaxDec fix the shown decimals at aNumberOfDecimals.
            MaxDec = aNumberOfDecimals;
            MinDec = aNumberOfDecimals;
            MaxDec = aNumberOfDecimals;
            OnEnterIsRun = false;
            this.OnChange = FloatMvEditChange;
            this.OnEnter = FloatMvEditEnter;
            this.OnExit = FloatMvEditExit;
        }
        public void SetFontOverride()
        {
            // With ShowOverrides off, an overridden value looks like any other.
            if (ShowOverrides)
            {
                this.Font.Style = TFontStyles.fsItalic;
                this.Font.Color = TColors.clPurple;
            }
            else
            {
                this.ResetFont();
            }
        }
        public void ResetFont()
        {
            if ((this.Parent != null) && (this.Parent is TFrame))
            {
                this.Font.Style = (this.Parent as TFrame).Font.Style;
                this.Font.Color = (this.Parent as TFrame).Font.Color;
            }
            else
            {
                // Outside a frame only the color is reset; the font style stays as it was.
                this.Font.Color = TColors.clBlack;
            }
        }
        /// <summary>
        /// Virtual so subclasses can read OnEnterIsRun before calling this base handler, which
        /// clears it.
        /// </summary>
        public virtual void FloatMvEditChange(object Sender)
        {
            OnEnterIsRun = false;
        }
        public virtual void FloatMvEditEnter(object Sender)
        {
            TempValue = StrUtils.AnsiReplaceStr(this.Text, " ", "");
            OnEnterIsRun = true;
        }
        public virtual void FloatMvEditExit(object Sender)
        {
            OnEnterIsRun = false;
        }
        [BrowsableAttribute(false)]
        public bool ShowOverrides
        {
            get
            {
                return FShowOverrides;
            }
            set
            {
                FShowOverrides = value;
            }
        }
    }
}
