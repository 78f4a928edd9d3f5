/*
 * Provides the shared behaviour of numeric model-bound edits: decimal range, sign, zero display
 * and thousand-separator settings, keystroke filtering and focus handling, built on
 * GetValueFromModel and SetValueToModel, which subclasses override. On entry the model is reloaded
 * with separators switched off and all text selected, so the user edits a plain number. On exit it
 * is reloaded again with the normal formatting. Changing a display option reloads the text only
 * outside form loading and only when the control is unfocused, so text being typed is not
 * overwritten. AsFloat and AsInteger read and write the raw Text, not the model.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using BDSystem = Borland.Delphi.Units.System;
using BVSysUtils = Borland.Vcl.Units.SysUtils;
using MvModelUnit;
using MvViewUnit;


namespace MvModelViewControlsUnit
{
    [TUnitName("MvModelViewControlsUnit")]
    public abstract class TNumMvEdit : TBaseMvEdit
    {
        internal bool FAllowNeg;
        internal bool FShowZero;
        /// <summary>
        /// The setters keep FMinDec and FMaxDec non-negative, with FMinDec never above FMaxDec. An
        /// FMaxDec of 0 makes the control treat its text as an integer.
        /// </summary>
        internal int FMinDec;
        internal int FMaxDec;
        internal bool FThousandSep;
        internal bool FShowMaxDecIfAnyDecimals;
        /// <summary>
        /// Reads and writes the displayed text only; the model changes only when that text is later
        /// committed.
        /// </summary>
        internal double AsFloat
        {
            get
            {
                return GetAsFloat();
            }
            set
            {
                SetAsFloat(value);
            }
        }
        internal int AsInteger
        {
            get
            {
                return GetAsInteger();
            }
            set
            {
                SetAsInteger(value);
            }
        }
        internal double GetAsFloat()
        {
            double Result;
            // Empty text counts as 0; any other text must parse, or the conversion raises.
            if (string.IsNullOrEmpty(Text))
            {
                Result = 0;
            }
            else
            {
                Result = BVSysUtils.StrToFloat(Text);
            }
            return Result;
        }
        internal int GetAsInteger()
        {
            int Result;
            if (string.IsNullOrEmpty(Text))
            {
                Result = 0;
            }
            else
            {
                Result = BVSysUtils.StrToInt(Text);
            }
            return Result;
        }
        internal void SetAsFloat(double v)
        {
            Text = BVSysUtils.FloatToStr(v);
        }
        internal void SetAsInteger(int v)
        {
            Text = BVSysUtils.IntToStr(v);
        }
        protected internal override void DoEnter()
        {
            // Separators are switched off only for this load, so the focused text is a plain
            // number; finally restores the flag even if loading throws.
            if (FThousandSep)
            {
                FThousandSep = false;
                try
                {
                    GetValueFromModel();
                    SelStart = 0;
                    // Selects the whole text so typing replaces it.
                    SelLength = Text?.Length ?? 0;
                }
                finally
                {
                    FThousandSep = true;
                }
            }

            else
                GetValueFromModel();
            base.DoEnter();
        }
        protected internal override void DoExit()
        {
            // Reloads after the base exit so the value is redisplayed with separators turned back
            // on.
            base.DoExit();
            GetValueFromModel();
        }
        internal void SetAllowNeg(bool v)
        {
            if (FAllowNeg != v)
            {
                FAllowNeg = v;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                {
                    // Reloads without thousand separators when unfocused, so the text can be parsed.
                    bool sepOff = FThousandSep && !Focused();
                    if (sepOff)
                    {
                        FThousandSep = false;
                    }
                    try
                    {
                        if (sepOff)
                            GetValueFromModel();
                        // Once negatives are disallowed, a negative displayed value is flipped to
                        // positive; FMaxDec chooses float or integer parsing. For example, text -5
                        // with FMaxDec 0 becomes 5.
                        if (FMaxDec > 0 && AsFloat < 0 && !FAllowNeg)
                        {
                            AsFloat = -AsFloat;
                        }

                        else if (FMaxDec == 0 && AsInteger < 0 && !FAllowNeg)
                        {
                            AsInteger = -AsInteger;
                        }
                    }
                    finally
                    {
                        // Restores separators even if parsing the text throws.
                        if (sepOff)
                            FThousandSep = true;
                    }
                }
            }
        }
        internal void SetShowZero(bool v)
        {
            if (FShowZero != v)
            {
                FShowZero = v;
                // The reload is skipped while the form streams in and while the control is
                // focused, so in-progress typing is kept.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !Focused())
                    GetValueFromModel();
            }
        }
        internal void SetMinDec(int v)
        {
            // Negative counts are ignored. Raising the minimum above the maximum lifts the maximum
            // too, so MinDec 3 with MaxDec 2 gives MaxDec 3.
            if (FMinDec != v && v >= 0)
            {
                FMinDec = v;
                if (FMinDec > FMaxDec)
                    FMaxDec = FMinDec;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !Focused())
                    GetValueFromModel();
            }
        }
        internal void SetMaxDec(int v)
        {
            if (FMaxDec != v && v >= 0)
            {
                FMaxDec = v;
                // Lowering the maximum below the minimum pulls the minimum down, so MaxDec 1 with
                // MinDec 2 gives MinDec 1.
                if (FMaxDec < FMinDec)
                    FMinDec = FMaxDec;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !Focused())
                    GetValueFromModel();
            }
        }
        internal void SetThousandSep(bool v)
        {
            // Unlike the other setters there is no change check, so every assignment reloads when
            // allowed.
            FThousandSep = v;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !Focused())
                GetValueFromModel();
        }
        protected internal override void KeyPress(ref char Key)
        {
            // The base handler sees the key before the filtering below.
            base.KeyPress(ref Key);
            if (!ReadOnly)
            {
                int p;
                bool P;
                string s;
                var KeyChar = Key;
                if (KeyChar == ',' || KeyChar == '.')
                {
                    s = Text;
                    if (SelLength > 0)
                    {
                        s = s.Remove(SelStart, SelLength);
                    }

                    // The key becomes the locale decimal separator only when decimals are allowed
                    // and the text has no separator yet. Any selected part is left out of that
                    // check because typing will replace it.
                    if (FMaxDec > 0 && BDSystem.Pos(BVSysUtils.DecimalSeparator, s) == 0)
                    {
                        Key = BVSysUtils.DecimalSeparator[0];
                    }

                    else
                        Key = '\x0000';
                }

                else if (KeyChar == '\b')
                {
                }
                else if (KeyChar == '-')
                {
                    // With negatives allowed, non-empty text and no selection, '-' toggles the
                    // sign of the whole value instead of being typed. Otherwise it passes through,
                    // so it can start an empty field.
                    if (FAllowNeg && !string.IsNullOrEmpty(Text) && SelLength == 0)
                    {
                        p = SelStart;
                        if (FMaxDec > 0)
                        {
                            AsFloat = -AsFloat;
                            P = AsFloat > 0;
                        }

                        else
                        {
                            AsInteger = -AsInteger;
                            P = AsInteger > 0;
                        }

                        // The caret shifts one place with the sign: left when the minus was
                        // removed, right when it was added. For example, a caret at 2 in "-12"
                        // ends at 1 in "12".
                        if (P)
                            SelStart = p - 1;
                        else
                            SelStart = p + 1;
                        Key = '\x0000';
                    }
                }
                else if (KeyChar == '\r')
                {
                    // Enter is swallowed and commits the text to the model.
                    Key = '\x0000';
                    SetValueToModel();
                }

                else if (KeyChar >= '0' && KeyChar <= '9')
                {
                }
                else
                    Key = '\x0000';
            }
        }
        public TNumMvEdit(Component AOwner) : base(AOwner)
        {
            // By default negatives are allowed, zero is hidden and only integers are shown.
            FAllowNeg = true;
            FShowZero = false;
            FMinDec = 0;
            FMaxDec = 0;
        }
        /// <summary>
        /// These options are hidden from the designer here; subclasses such as TIntMvEdit re-expose
        /// the ones they use.
        /// </summary>
        [Browsable(false)]
        public bool AllowNeg
        {
            get
            {
                return FAllowNeg;
            }
            set
            {
                SetAllowNeg(value);
            }
        }
        [Browsable(false)]
        public bool ShowZero
        {
            get
            {
                return FShowZero;
            }
            set
            {
                SetShowZero(value);
            }
        }
        [Browsable(false)]
        public int MinDec
        {
            get
            {
                return FMinDec;
            }
            set
            {
                SetMinDec(value);
            }
        }
        [Browsable(false)]
        public int MaxDec
        {
            get
            {
                return FMaxDec;
            }
            set
            {
                SetMaxDec(value);
            }
        }
        [Browsable(false)]
        public bool ThousandSep
        {
            get
            {
                return FThousandSep;
            }
            set
            {
                SetThousandSep(value);
            }
        }
        /// <summary>
        /// The flag is only stored here; changing it triggers no reload.
        /// </summary>
        [Browsable(false)]
        public bool ShowMaxDecIfAnyDecimals
        {
            get
            {
                return FShowMaxDecIfAnyDecimals;
            }
            set
            {
                FShowMaxDecIfAnyDecimals = value;
            }
        }
    }
}
