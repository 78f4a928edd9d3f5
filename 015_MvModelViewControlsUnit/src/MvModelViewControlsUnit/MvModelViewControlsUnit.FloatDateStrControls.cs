/*
 * Three edit controls show one model value each and write edits back to it. TFloatMvEdit is bound
 * to a TFloatMd, TDateMvEdit to a TDateMd and TStrMvComboBox to a TStrMd, each found through
 * FView.ConcatAddress(FAddress) and GetModel. GetValueFromModel fills the text through the static
 * GetValueFromAddress, and SetValueToModel parses the text and hands it to SetValue. On losing
 * focus, each control writes the text to the model and then reads it back, so the display settles
 * on the model's own form. Reading Value while focused writes any pending text first.
 * TDateFormatHandler is the default date parser that RegisterDateFormatHandler installs when it is
 * given null.
 */
using System;
using System.Runtime.InteropServices;

namespace MvModelViewControlsUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
    public partial class TFloatMvEdit : MvModelViewControlsUnit.TNumMvEdit
    {
        /// <summary>
        /// Bit tested in ComponentState; while it is set, SetValue and SetValueToModel leave the
        /// model untouched.
        /// </summary>
        private const int DesigningState = 16;

        /// <summary>
        /// Clearing Modified after refreshing the text means SetValueToModel will not write this
        /// same text back until the user edits it again.
        /// </summary>
        internal override void GetValueFromModel()
        {
            base.Text = GetValueFromAddress(TFloatMvEdit.MetaClass.Instance, FView, FAddress, FShowZero, MinDec, MaxDec, ThousandSep, ShowMaxDecIfAnyDecimals);
            base.Modified = false;
        }

        /// <summary>
        /// Returns 0 when there is no view or the model at the address is not a TFloatMd, so a
        /// caller cannot tell "missing" from a stored zero.
        /// </summary>
        internal double GetValue()
        {
            double result = 0d;
            // Writes typed but unsaved text first, so the result matches what is on screen rather
            // than the last value the model received.
            if (Focused())
            {
                SetValueToModel();
            }
            if (View != null)
            {
                MvModelUnit.TMd model = View.GetModel(View.ConcatAddress(Address));
                if (model is MvModelUnit.TFloatMd)
                {
                    result = (model as MvModelUnit.TFloatMd).Value;
                }
            }
            return result;
        }

        internal void SetValue([In] double Value) { this.SetValue(Value, true); }

        /// <summary>
        /// Rounds through RoundDecimal with MaxDec before storing. IsDefined false marks the value
        /// as cleared, which GetValueFromAddress then shows as blank when the value is zero. A null
        /// model is ignored without a message.
        /// </summary>
        internal void SetValue([In] double Value, bool IsDefined)
        {
            if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) == 0 && FView != null)
            {
                MvModelUnit.IAddress address = FView.ConcatAddress(FAddress);
                MvModelUnit.TMd model = FView.GetModel(address);
                if (model != null)
                {
                    if (model is MvModelUnit.TFloatMd)
                    {
                        (model as MvModelUnit.TFloatMd).Value = CyveviaFormattingUnit.TCyveviaFormatting.RoundDecimal(Value, MaxDec);
                        (model as MvModelUnit.TFloatMd).Defined = IsDefined;
                    }
                    else
                    {
                        // A model of another type stays unchanged; the user only sees the message
                        // with the resolved address.
                        global::Borland.Vcl.Units.Dialogs.ShowMessage(string.Concat("Wrong model type at this address ", FView.ConcatAddress(FAddress).GetAsString()));
                    }
                }
            }
        }

        [global::Borland.Delphi.MessageMethodAttribute(0x0008)]
        public virtual void WMKillFocus(ref global::Borland.Vcl.TWMKillFocus Message)
        {
            // The write followed by the read replaces the typed text with the model's formatted,
            // rounded value, so the edit never keeps showing text that differs from the model.
            base.WMKillFocus(ref Message);
            SetValueToModel();
            GetValueFromModel();
        }

        /// <summary>
        /// The model is updated before the inherited DoExit runs, so anything triggered there
        /// already sees the new value.
        /// </summary>
        protected internal override void DoExit()
        {
            SetValueToModel();
            base.DoExit();
        }

        /// <summary>
        /// Acts only when the text was edited. Blank or whitespace-only text stores an undefined
        /// zero; text StrToFloat cannot parse is discarded by reloading the model's value. Either
        /// path clears Modified, through GetValueFromModel or because a later refresh does, so
        /// repeated calls do nothing.
        /// </summary>
        protected internal override void SetValueToModel()
        {
            if (base.Modified && ((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) == 0)
            {
                if (string.IsNullOrEmpty(global::Borland.Vcl.Units.SysUtils.Trim(base.Text)))
                {
                    // Zero with Defined false is the state GetValueFromAddress turns into an empty
                    // string, so clearing the box round-trips as blank rather than "0".
                    SetValue(0d, false);
                }
                else
                {
                    try
                    {
                        SetValue(global::Borland.Vcl.Units.SysUtils.StrToFloat(base.Text), true);
                    }
                    catch
                    {
                        // Invalid input such as "abc" is silently replaced by the model's current
                        // value; no error reaches the user.
                        GetValueFromModel();
                    }
                }
            }
        }

        /// <summary>
        /// Defaults show exactly two decimals, right aligned, until the designer properties
        /// override them.
        /// </summary>
        public TFloatMvEdit(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FAlignment = global::Borland.Vcl.TAlignment.taRightJustify;
            FMinDec = 2;
            FMaxDec = 2;
        }

        /// <summary>
        /// Yields "" when there is no view, the model is not a TFloatMd, or the value is zero and
        /// not Defined. Otherwise TFormatHandler.FormatNumber applies the display options, and
        /// ShowZero decides how a defined zero appears.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static string GetValueFromAddress(TFloatMvEdit.MetaClass Self, MvViewUnit.TView View, string Address, bool ShowZero, int MinDec, int MaxDec, bool ThousandSep, bool ShowMaxDecIfAnyDecimals)
        {
            string result = "";
            if (View != null)
            {
                MvModelUnit.TMd model = View.GetModel(View.ConcatAddress(Address));
                if (model is MvModelUnit.TFloatMd)
                {
                    double value = (model as MvModelUnit.TFloatMd).Value;
                    // A defined zero still goes to FormatNumber; only an undefined zero is blanked
                    // here.
                    if (value != 0d || (model as MvModelUnit.TFloatMd).Defined)
                    {
                        result = TFormatHandler.FormatNumber(value, ShowZero, MinDec, MaxDec, ThousandSep, ShowMaxDecIfAnyDecimals);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Hidden from the designer, since reading it can write pending text into the model.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public new double Value { get { return GetValue(); } [param: In]set { SetValue(value); } }
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DefaultValueAttribute((short)1)]
        public new global::Borland.Vcl.TAlignment Alignment { get { return base.Alignment; } [param: In]set { base.Alignment = value; } }
        /// <summary>
        /// These redeclarations only publish inherited properties to the designer; each reads and
        /// writes the base value unchanged.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public new bool AllowNeg { get { return base.AllowNeg; } set { base.AllowNeg = value; } }
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public new bool ShowZero { get { return base.ShowZero; } set { base.ShowZero = value; } }
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public new int MinDec { get { return base.MinDec; } set { base.MinDec = value; } }
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public new int MaxDec { get { return base.MaxDec; } set { base.MaxDec = value; } }
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public new bool ThousandSep { get { return base.ThousandSep; } set { base.ThousandSep = value; } }
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DefaultValueAttribute((short)0)]
        public new bool ShowMaxDecIfAnyDecimals { get { return base.ShowMaxDecIfAnyDecimals; } set { base.ShowMaxDecIfAnyDecimals = value; } }
    }

    [global::Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
    public partial class TDateMvEdit : MvModelViewControlsUnit.TBaseMvEdit
    {
        /// <summary>
        /// Same component-state bit as in TFloatMvEdit: no model writes while it is set.
        /// </summary>
        private const int DesigningState = 16;

        /// <summary>
        /// Holds at most one handler; the OnError event replaces rather than adds.
        /// </summary>
        internal TDateMvEditError FOnError;

        internal override void GetValueFromModel()
        {
            base.Text = GetValueFromAddress(TDateMvEdit.MetaClass.Instance, FView, FAddress);
            base.Modified = false;
        }

        /// <summary>
        /// As in TFloatMvEdit, pending text is written first, and a zero date comes back when the
        /// view or the TDateMd model is missing.
        /// </summary>
        internal global::Borland.Delphi.TDateTime GetValue()
        {
            global::Borland.Delphi.TDateTime result = (global::Borland.Delphi.TDateTime)0.0;
            if (Focused())
            {
                SetValueToModel();
            }
            if (View != null)
            {
                MvModelUnit.TMd model = View.GetModel(View.ConcatAddress(Address));
                if (model is MvModelUnit.TDateMd)
                {
                    result = (model as MvModelUnit.TDateMd).Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the float edit there is no Defined flag; an empty entry is stored as the zero
        /// date, which GetValueFromAddress shows as blank.
        /// </summary>
        internal void SetValue([In] global::Borland.Delphi.TDateTime Value)
        {
            if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) == 0 && FView != null)
            {
                MvModelUnit.IAddress address = FView.ConcatAddress(FAddress);
                MvModelUnit.TMd model = FView.GetModel(address);
                if (model != null)
                {
                    if (model is MvModelUnit.TDateMd)
                    {
                        (model as MvModelUnit.TDateMd).Value = Value;
                    }
                    else
                    {
                        global::Borland.Vcl.Units.Dialogs.ShowMessage(string.Concat("Wrong model type at this address ", FView.ConcatAddress(FAddress).GetAsString()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a handler exists and a view is set; the handler receives the
        /// model found at the address. A false result makes SetValueToModel raise an exception
        /// instead.
        /// </summary>
        internal bool DoError()
        {
            bool result = false;
            if (FOnError != null && FView != null)
            {
                MvModelUnit.TMd model = FView.GetModel(FView.ConcatAddress(FAddress));
                FOnError(this, (MvModelUnit.TDateMd)model);
                result = true;
            }
            return result;
        }

        [global::Borland.Delphi.MessageMethodAttribute(0x0008)]
        public virtual void WMKillFocus(ref global::Borland.Vcl.TWMKillFocus Message)
        {
            // Write then read, so a valid date is redisplayed in DateToStr form and invalid text
            // goes through SetValueToModel's error path.
            base.WMKillFocus(ref Message);
            SetValueToModel();
            GetValueFromModel();
        }

        /// <summary>
        /// Reloads from the model before the inherited DoEnter, so the user starts from the current
        /// stored date rather than stale text.
        /// </summary>
        protected internal override void DoEnter()
        {
            GetValueFromModel();
            base.DoEnter();
        }

        protected internal override void DoExit()
        {
            // Here the inherited exit processing runs before the write, the reverse of
            // TFloatMvEdit.DoExit.
            base.DoExit();
            SetValueToModel();
        }

        /// <summary>
        /// Parses through the shared DateFormatHandler, so any handler registered with
        /// RegisterDateFormatHandler decides what counts as a date. On success the model is reread
        /// to normalise the display; on failure the model's value is restored, and then OnError is
        /// raised or an exception is thrown.
        /// </summary>
        protected internal override void SetValueToModel()
        {
            if (base.Modified && ((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) == 0)
            {
                try
                {
                    SetValue(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit.DateFormatHandler.GetDate(base.Text));
                    GetValueFromModel();
                }
                catch
                {
                    // The typed text must be captured before GetValueFromModel overwrites it,
                    // because the error message reports the rejected input.
                    string text = base.Text;
                    GetValueFromModel();
                    if (!DoError())
                    {
                        string message = global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit.ConvertTextToDateError;
                        // ConvertTextToDateError is used as a Format pattern with the rejected
                        // text as its only argument.
                        throw new System.Exception(global::Borland.Vcl.Units.SysUtils.Format(message, new object[] { text }));
                    }
                }
            }
        }

        public TDateMvEdit(System.ComponentModel.Component AOwner) : base(AOwner) { }

        /// <summary>
        /// A zero date becomes "", the counterpart of GetDate turning blank text into zero, so an
        /// empty field round-trips.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static string GetValueFromAddress(TDateMvEdit.MetaClass Self, MvViewUnit.TView View, string Address)
        {
            string result = "";
            if (View != null)
            {
                MvModelUnit.TMd model = View.GetModel(View.ConcatAddress(Address));
                if (model is MvModelUnit.TDateMd)
                {
                    global::Borland.Delphi.TDateTime date = (model as MvModelUnit.TDateMd).Value;
                    if (date == (global::Borland.Delphi.TDateTime)0.0)
                    {
                        result = "";
                    }
                    else
                    {
                        result = global::Borland.Vcl.Units.SysUtils.DateToStr(date);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// After any call DateFormatHandler is non-null: passing null reinstalls a fresh
        /// TDateFormatHandler. The handler is shared by every TDateMvEdit.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static void RegisterDateFormatHandler(TDateMvEdit.MetaClass Self, IDateFormatHandler aDateFormatHandler)
        {
            if (aDateFormatHandler != null)
            {
                global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit.DateFormatHandler = aDateFormatHandler;
            }
            else
            {
                global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit.DateFormatHandler = new TDateFormatHandler();
            }
        }


        /// <summary>
        /// Alignment is hidden from the designer, unlike in TFloatMvEdit, which publishes it.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public new global::Borland.Vcl.TAlignment Alignment { get { return base.Alignment; } [param: In]set { base.Alignment = value; } }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public new global::Borland.Delphi.TDateTime Value { get { return GetValue(); } [param: In]set { SetValue(value); } }

        /// <summary>
        /// The accessors are synchronized on the instance and only read or replace FOnError.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDateMvEditError get_OnError() { return FOnError; }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnError(TDateMvEditError Value) { FOnError = Value; }

        /// <summary>
        /// Adding a handler replaces any previous one. Removing clears the field only when the
        /// given delegate is the current one; otherwise it does nothing.
        /// </summary>
        public event TDateMvEditError OnError
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add { set_OnError(value); }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove { if (FOnError == value) set_OnError(null); }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
    public partial class TDateFormatHandler : IDateFormatHandler
    {
        /// <summary>
        /// Surrounding spaces are trimmed first, so whitespace-only input yields the zero date. Any
        /// other text goes to StrToDate, and its parse errors propagate to SetValueToModel's catch.
        /// </summary>
        public global::Borland.Delphi.TDateTime GetDate(string DateString)
        {
            DateString = global::Borland.Vcl.Units.SysUtils.Trim(DateString);
            global::Borland.Delphi.TDateTime result;
            if (string.IsNullOrEmpty(DateString))
            {
                result = (global::Borland.Delphi.TDateTime)0.0;
            }
            else
            {
                result = global::Borland.Vcl.Units.SysUtils.StrToDate(DateString);
            }
            return result;
        }

        /// <summary>
        /// These members forward to TObjectHelper and carry no state of their own.
        /// </summary>
        public void Free() { global::Borland.Delphi.TObjectHelper.Free(this); }

        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi._TClass))]
        public global::Borland.Delphi._TClass ClassType() { return (global::Borland.Delphi._TClass)global::Borland.Delphi.TObjectHelper.ClassType(this); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static string ClassName(TDateFormatHandler.MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassName(Self); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static bool ClassNameIs(TDateFormatHandler.MetaClass Self, [In] string Name) { return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi._TClass))]
        public static global::Borland.Delphi._TClass ClassParent(TDateFormatHandler.MetaClass Self) { return (global::Borland.Delphi._TClass)global::Borland.Delphi.TObjectHelper.ClassParent(Self); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static System.Type ClassInfo(TDateFormatHandler.MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassInfo(Self); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static bool InheritsFrom(TDateFormatHandler.MetaClass Self, global::Borland.Delphi._TClass AClass) { return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static global::System.Reflection.MemberInfo MethodAddress(TDateFormatHandler.MetaClass Self, [In] string AName) { return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }

        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static string MethodName(TDateFormatHandler.MetaClass Self, global::System.Reflection.MemberInfo ACode) { return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName) { return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message) { global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }

        public TDateFormatHandler() { }
    }

    [global::Borland.Delphi.TUnitNameAttribute("MvModelViewControlsUnit")]
    public partial class TStrMvComboBox : MvModelViewControlsUnit.TBaseMvComboBox
    {
        /// <summary>
        /// Same component-state bit as the edits: no model writes while it is set.
        /// </summary>
        private const int DesigningState = 16;

        /// <summary>
        /// Returns the control's Text rather than reading the model; when focused, that text is
        /// written to the model first.
        /// </summary>
        internal string GetValue()
        {
            if (Focused())
            {
                SetValueToModel();
            }
            return Text;
        }

        /// <summary>
        /// Stores the string as given, including empty text; there is no defined flag for strings.
        /// </summary>
        internal void SetValue([In] string Value)
        {
            if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) == 0 && FView != null)
            {
                MvModelUnit.IAddress address = FView.ConcatAddress(FAddress);
                MvModelUnit.TMd model = FView.GetModel(address);
                if (model != null)
                {
                    if (model is MvModelUnit.TStrMd)
                    {
                        (model as MvModelUnit.TStrMd).Value = Value;
                    }
                    else
                    {
                        global::Borland.Vcl.Units.Dialogs.ShowMessage(string.Concat("Wrong model type at this address ", FView.ConcatAddress(FAddress).GetAsString()));
                    }
                }
            }
        }

        [global::Borland.Delphi.MessageMethodAttribute(0x0008)]
        public virtual void WMKillFocus(ref global::Borland.Vcl.TWMKillFocus Message)
        {
            base.WMKillFocus(ref Message);
            SetValueToModel();
            GetValueFromModel();
        }

        /// <summary>
        /// Except in csDropDown style, the model string selects the first item that matches it
        /// case-insensitively. For example, "red" against items "Red","Blue" gives ItemIndex 0. If
        /// nothing matches, ItemIndex is left unchanged. In csDropDown the value is put straight
        /// into Text.
        /// </summary>
        protected internal override void GetValueFromModel()
        {
            string value = GetValueFromAddress(TStrMvComboBox.MetaClass.Instance, FView, FAddress);
            if (Style != global::Borland.Vcl.TComboBoxStyle.csDropDown)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (global::Borland.Vcl.Units.SysUtils.AnsiSameText(value, Items[i]))
                    {
                        ItemIndex = i;
                        break;
                    }
                }
            }
            else
            {
                Text = value;
            }
        }

        /// <summary>
        /// Unlike the edits there is no Modified check, so every call writes the current Text, even
        /// when it is unchanged.
        /// </summary>
        protected internal override void SetValueToModel() { SetValue(Text); }

        protected internal override void DoEnter()
        {
            GetValueFromModel();
            base.DoEnter();
        }

        protected internal override void DoExit()
        {
            base.DoExit();
            // Write-back on exit is skipped for csDropDownList style and while the component-state
            // bit is set.
            if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & DesigningState) == 0 && Style != global::Borland.Vcl.TComboBoxStyle.csDropDownList)
            {
                SetValueToModel();
            }
        }

        /// <summary>
        /// Yields "" when there is no view or the model at the address is not a TStrMd.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(0x00000004u)]
        public static string GetValueFromAddress(TStrMvComboBox.MetaClass Self, MvViewUnit.TView View, string Address)
        {
            string result = "";
            if (View != null)
            {
                MvModelUnit.TMd model = View.GetModel(View.ConcatAddress(Address));
                if (model is MvModelUnit.TStrMd)
                {
                    result = (model as MvModelUnit.TStrMd).Value;
                }
            }
            return result;
        }


        /// <summary>
        /// Hidden from the designer; reading it while focused writes Text to the model.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string Value { get { return GetValue(); } [param: In]set { SetValue(value); } }
        /// <summary>
        /// Republishes the inherited Items list so items can be edited in the designer.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        public global::Borland.Vcl.TStrings Items { get { return base.Items; } [param: In]set { base.Items = value; } }

        public TStrMvComboBox(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }
}
