/*
 * Edits an integer model value found at an address within a view: the text is formatted from a
 * TIntMd model on load and parsed back into it on commit. GetValueFromModel fills Text and clears
 * Modified. SetValueToModel writes only when Modified is set, on exit, on kill focus, on Enter, or
 * when Value is read while focused. Blank text stores 0 as undefined, and unparsable text is
 * discarded by reloading the model. The property block re-declares inherited formatting options so
 * they appear in the designer.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using BVSysUtils = Borland.Vcl.Units.SysUtils;
using BVDialogs = Borland.Vcl.Units.Dialogs;
using BVMessages = Borland.Vcl.Units.Messages;
using MvModelUnit;
using MvViewUnit;


namespace MvModelViewControlsUnit
{
    [TUnitName("MvModelViewControlsUnit")]
    public partial class TIntMvEdit : TNumMvEdit
    {
        internal override void GetValueFromModel()
        {
            Text = GetValueFromAddress(null, FView, FAddress, FShowZero, FThousandSep);
            // Clearing Modified means the text just loaded will not be written back by
            // SetValueToModel.
            Modified = false;
        }
        internal int GetValue()
        {
            TMd Model;
            int Result = 0;
            // Commits any pending typed text first, so reading Value while focused returns what
            // the user sees.
            if (Focused())
                SetValueToModel();
            if (View != null)
            {
                Model = View.GetModel(View.ConcatAddress(Address));
                // Returns 0 when there is no view, no model at the address, or a model of another
                // type.
                if (Model != null && Model is TIntMd)
                    Result = ((TIntMd)Model).Value;
            }
            return Result;
        }
        internal void SetValue(int Value)
        {
            SetValue(Value, true);
        }
        internal virtual void SetValue(int Value, bool IsDefined)
        {
            // Does nothing in the designer or without a view, and writes both the number and its
            // Defined flag.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && FView != null)
            {
                TMd Model;
                IAddress A = FView.ConcatAddress(FAddress);
                Model = FView.GetModel(A);
                if (Model != null)
                {
                    if (Model is TIntMd)
                    {
                        ((Model as TIntMd)).Value = Value;
                        ((Model as TIntMd)).Defined = IsDefined;
                    }

                    else
                        BVDialogs.ShowMessage("Wrong model type at this address " + FView.ConcatAddress(FAddress).GetAsString());
                }
            }
        }
        /// <summary>
        /// Returns an empty string when there is no view, the model is missing or not a TIntMd, or
        /// the value is 0 and not Defined. Otherwise it formats with zero decimals; a defined 0 is
        /// passed to FormatNumber together with ShowZero.
        /// </summary>
        [TMethod(4u)]
        public static string GetValueFromAddress(TIntMvEditMeta Self, TView View, string Address, bool ShowZero, bool ThousandSep)
        {
            TMd Model;
            int VInt;
            string Result = "";
            if (View != null)
            {
                Model = View.GetModel(View.ConcatAddress(Address));
                if (Model != null && Model is TIntMd)
                {
                    VInt = ((TIntMd)Model).Value;
                    if (VInt != 0 || ((Model as TIntMd)).Defined)
                        Result = TFormatHandler.FormatNumber(VInt, ShowZero, 0, 0, ThousandSep, false);
                }
            }
            return Result;
        }
        protected internal override void DoExit()
        {
            // Commits before the base exit, because the base exit reloads the model and would
            // otherwise replace the typed text.
            SetValueToModel();
            base.DoExit();
        }
        protected internal override void SetValueToModel()
        {
            if (Modified && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            {
                // Empty or whitespace-only text stores 0 with Defined false, so
                // GetValueFromAddress later shows the field blank rather than as a zero.
                if (string.IsNullOrEmpty(BVSysUtils.Trim(Text)))
                    SetValue(0, false);
                else
                {
                    try
                    {
                        // For example, "12a" makes StrToInt raise, and the catch reloads the model
                        // value, dropping the typed text.
                        SetValue(BVSysUtils.StrToInt(Text), true);
                    }
                    catch (System.Exception)
                    {
                        GetValueFromModel();
                    }
                }
            }
        }
        [MessageMethod(BVMessages.WM_KILLFOCUS)]
        public virtual void WMKillFocus(ref TWMKillFocus Message)
        {
            base.WMKillFocus(ref Message);
            // Commits first, then reloads so the stored value is redisplayed with its formatting,
            // such as thousand separators.
            SetValueToModel();
            GetValueFromModel();
        }
        public TIntMvEdit(Component AOwner) : base(AOwner)
        {
            // Integers are right-aligned by default, matching the DefaultValue on Alignment.
            FAlignment = TAlignment.taRightJustify;
        }

        [Browsable(false)]
        public int Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// These redeclarations only make the inherited options visible in the designer, since the
        /// base hides them with Browsable(false); reads and writes go straight to the base.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)TAlignment.taRightJustify)]
        public new TAlignment Alignment
        {
            get
            {
                return base.Alignment;
            }
            set
            {
                base.Alignment = value;
            }
        }

        [Browsable(true)]
        public new bool AllowNeg
        {
            get
            {
                return base.AllowNeg;
            }
            set
            {
                base.AllowNeg = value;
            }
        }

        [Browsable(true)]
        public new bool ShowZero
        {
            get
            {
                return base.ShowZero;
            }
            set
            {
                base.ShowZero = value;
            }
        }

        [Browsable(true)]
        public new bool ThousandSep
        {
            get
            {
                return base.ThousandSep;
            }
            set
            {
                base.ThousandSep = value;
            }
        }
    }
}
