/*
 * A drop-down combo box lets the user pick one account type from atUnknown through atCost, shown
 * by name, and reports the choice both as that detailed type and as the two-way balance/income
 * type of AccountsManagerInterfaceUnit. The chosen type lives in FSelectedExtendedAccountType. The
 * SelectedExtendedAccountType setter writes that field and then selects the item whose text
 * matches, while Change reads the text the user picked and writes the field back. The item list,
 * the selection and the text matching all use names from GetAccountTypeToStr, so they stay tied to
 * the same strings. The list is rebuilt in Loaded, and the stored type is applied to it again
 * there outside design mode; the remaining members forward inherited combo box properties and
 * events to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelPart2Unit;
using SieStringsUnit.Units;

namespace ExtendedAccountTypeComboboxUnit
{
    [TUnitName("ExtendedAccountTypeComboboxUnit")]
    public partial class TExtendedAccountTypeCombobox : TCustomComboBox
    {
        /// <summary>
        /// Names the type a new combo starts with; the constructor assigns the same atIncome value
        /// directly to the field.
        /// </summary>
        internal const TAccountType DefaultExtendedAccountType = TAccountType.atIncome;

        /// <summary>
        /// Backing store for the detailed type. It can hold a value with no matching item, because
        /// SetSelectedAccountType writes it before searching and Change leaves it untouched when no
        /// name matches.
        /// </summary>
        internal TAccountType FSelectedExtendedAccountType;

        /// <summary>
        /// Stores Value first, then selects the first item whose text matches its name
        /// case-insensitively under the user locale. If nothing matches, for example while the list
        /// is still empty, ItemIndex is left as it was; with Count 0 the loop bound is -1 and the
        /// body never runs. atUnknown maps to an empty string, so after InitializeAccountTypes it
        /// selects the empty first item.
        /// </summary>
        internal void SetSelectedAccountType([In] TAccountType Value)
        {
            FSelectedExtendedAccountType = Value;

            int i;
            string s;

            s = GetAccountTypeToStr(Value);
            for (i = 0; i <= checked(Items.Count - 1); i++)
            {
                if (SysUtils.SameText(s, Items.get_Strings(i), TLocaleOptions.loUserLocale))
                {
                    ItemIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces any existing items with one entry per ordinal from atUnknown through atCost, in
        /// that order, so an item's index equals the type's ordinal offset from atUnknown. Example:
        /// atUnknown gives the empty item at index 0, and atAsset gives the AssetStr item right
        /// after it.
        /// </summary>
        internal void InitializeAccountTypes()
        {
            TAccountType IX;

            Items.Clear();
            IX = TAccountType.atUnknown;
            do
            {
                Items.Add(GetAccountTypeToStr(IX));
                // Steps to the next ordinal through a byte cast; the loop stops once the value
                // passes atCost.
                IX = (TAccountType)((byte)IX + 1);
            }
            while (IX != TAccountType.atCost + 1);
        }

        /// <summary>
        /// Maps a detailed type to its display text: atUnknown to an empty string, the other four
        /// to strings from SieStringsUnit. A value outside these cases returns Result's default.
        /// The item list and the matching in SetSelectedAccountType and Change all use this method,
        /// so a changed name stays consistent across them.
        /// </summary>
        internal string GetAccountTypeToStr([In] TAccountType Value)
        {
            string Result = default(string);

            switch (Value)
            {
                case TAccountType.atUnknown:
                    Result = "";
                    break;
                case TAccountType.atAsset:
                    Result = SieStringsUnit.Units.SieStringsUnit.AssetStr;
                    break;
                case TAccountType.atLiability:
                    Result = SieStringsUnit.Units.SieStringsUnit.LiabilityStr;
                    break;
                case TAccountType.atIncome:
                    Result = SieStringsUnit.Units.SieStringsUnit.IncomeStr;
                    break;
                case TAccountType.atCost:
                    Result = SieStringsUnit.Units.SieStringsUnit.CostStr;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Collapses the detailed type into the interface unit's two-way type. atUnknown, atAsset
        /// and atLiability become atBalance; atIncome and atCost become atIncome. Example: a field
        /// holding atCost yields atIncome. A field value outside these five throws an Exception.
        /// </summary>
        internal AccountsManagerInterfaceUnit.TAccountType GetSelectedAccountType()
        {
            AccountsManagerInterfaceUnit.TAccountType Result;

            switch (FSelectedExtendedAccountType)
            {
                case TAccountType.atUnknown:
                    Result = AccountsManagerInterfaceUnit.TAccountType.atBalance;
                    break;
                case TAccountType.atAsset:
                    Result = AccountsManagerInterfaceUnit.TAccountType.atBalance;
                    break;
                case TAccountType.atLiability:
                    Result = AccountsManagerInterfaceUnit.TAccountType.atBalance;
                    break;
                case TAccountType.atIncome:
                    Result = AccountsManagerInterfaceUnit.TAccountType.atIncome;
                    break;
                case TAccountType.atCost:
                    Result = AccountsManagerInterfaceUnit.TAccountType.atIncome;
                    break;
                default:
                    throw new Exception("TExtendedAccountTypeCombobox.GetSelectedAccountType: Invalid accounttype");
            }
            return Result;
        }

        /// <summary>
        /// Runs after the component's properties are streamed in. The list is built here and the
        /// field is applied again, because a value set through the property before this point could
        /// find no item to select. In design mode the list is filled, but this method selects no
        /// item.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();

            InitializeAccountTypes();
            // The test is zero only when csDesigning is absent from the component state, that is,
            // outside the designer.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            {
                SetSelectedAccountType(FSelectedExtendedAccountType);
            }
        }

        /// <summary>
        /// Maps the current Text back to a type by comparing it with each name from atUnknown to
        /// atCost and taking the first match. Example: if the user picks the LiabilityStr item, the
        /// loop stops at atLiability, and SelectedAccountType then reports atBalance. If no name
        /// matches, the field keeps its old value; empty Text matches atUnknown.
        /// </summary>
        protected internal override void Change()
        {
            TAccountType i;
            string S;

            S = Text;
            i = TAccountType.atUnknown;
            do
            {
                if (SysUtils.SameText(GetAccountTypeToStr(i), S, TLocaleOptions.loUserLocale))
                {
                    FSelectedExtendedAccountType = i;
                    break;
                }
                i = (TAccountType)((byte)i + 1);
            }
            while (i != TAccountType.atCost + 1);
            // The inherited Change runs after the field is updated, so an OnChange handler that
            // reads SelectedExtendedAccountType or SelectedAccountType sees the new type.
            base.Change();
        }

        /// <summary>
        /// Makes the control a drop-down list, so the user cannot type into it and Text can only
        /// become one of the item strings that Change matches against. The field starts at
        /// atIncome; the items themselves are added later in Loaded.
        /// </summary>
        public TExtendedAccountTypeCombobox(Component AOwner)
            : base(AOwner)
        {
            Style = TComboBoxStyle.csDropDownList;
            FSelectedExtendedAccountType = TAccountType.atIncome;
        }

        /// <summary>
        /// Read-only and hidden from the Object Inspector. Each read recomputes the mapping from
        /// the field, so it throws if the field is out of range.
        /// </summary>
        [Browsable(false)]
        public AccountsManagerInterfaceUnit.TAccountType SelectedAccountType
        {
            get { return GetSelectedAccountType(); }
        }

        /// <summary>
        /// Accessor pair forwarding to the inherited Enabled. The stored_ method keeps the base
        /// rule for whether the value is streamed; Visible, ShowHint, Anchors and the other
        /// get_/set_/stored_ groups below follow the same pattern.
        /// </summary>
        public bool get_Enabled()
        {
            return Enabled;
        }
        public void set_Enabled(bool Value)
        {
            Enabled = Value;
        }
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        public bool get_Visible()
        {
            return Visible;
        }
        public void set_Visible(bool Value)
        {
            Visible = Value;
        }
        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Republishes an inherited property as browsable. The getter and setter only forward to
        /// the base member, as do the other properties written this way below.
        /// </summary>
        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }
        public bool get_ShowHint()
        {
            return ShowHint;
        }
        public void set_ShowHint(bool Value)
        {
            ShowHint = Value;
        }
        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        public TAnchors get_Anchors()
        {
            return Anchors;
        }
        public void set_Anchors(TAnchors Value)
        {
            Anchors = Value;
        }
        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        /// <summary>
        /// Constraints and the tab properties below forward unchanged to the base control, so they
        /// behave exactly as inherited.
        /// </summary>
        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            get { return base.Constraints; }
            [param: In]
            set { base.Constraints = value; }
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public TTabOrder TabOrder
        {
            get { return base.TabOrder; }
            set { base.TabOrder = value; }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        public bool get_Ctl3D()
        {
            return Ctl3D;
        }
        public void set_Ctl3D(bool Value)
        {
            Ctl3D = Value;
        }
        public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        [Browsable(true), DefaultValue((short)(-1))]
        public bool ParentCtl3D
        {
            get { return base.ParentCtl3D; }
            set { base.ParentCtl3D = value; }
        }

        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public TBiDiMode get_BiDiMode()
        {
            return BiDiMode;
        }
        public void set_BiDiMode(TBiDiMode Value)
        {
            BiDiMode = Value;
        }
        public bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        [DefaultValue((short)3), Browsable(true)]
        public TImeMode ImeMode
        {
            get { return base.ImeMode; }
            set { base.ImeMode = value; }
        }

        [Browsable(true), TImeName]
        public string ImeName
        {
            [return: TImeName]
            get { return base.ImeName; }
            [param: TImeName]
            set { base.ImeName = value; }
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ParentBiDiMode
        {
            get { return base.ParentBiDiMode; }
            set { base.ParentBiDiMode = value; }
        }

        /// <summary>
        /// Font accessors defer to the inherited Font, and stored_Font keeps the base decision on
        /// streaming it.
        /// </summary>
        public TFont get_Font()
        {
            return Font;
        }
        public void set_Font(TFont Value)
        {
            Font = Value;
        }
        public bool stored_Font()
        {
            return base.stored_Font();
        }

        public string get_Hint()
        {
            return Hint;
        }
        public void set_Hint(string Value)
        {
            Hint = Value;
        }
        public bool stored_Hint()
        {
            return base.stored_Hint();
        }

        [DefaultValue((short)(-1)), Browsable(true)]
        public bool ParentFont
        {
            get { return base.ParentFont; }
            set { base.ParentFont = value; }
        }

        /// <summary>
        /// Drop-down behaviour properties are republished from the base combo box; DropDownCount,
        /// ItemHeight and MaxLength below work the same way.
        /// </summary>
        [DefaultValue((short)0), Browsable(true)]
        public bool AutoCloseUp
        {
            get { return base.AutoCloseUp; }
            set { base.AutoCloseUp = value; }
        }

        [DefaultValue((short)0), Browsable(true)]
        public bool AutoDropDown
        {
            get { return base.AutoDropDown; }
            set { base.AutoDropDown = value; }
        }

        [DefaultValue((short)0), Browsable(true)]
        public TEditCharCase CharCase
        {
            get { return base.CharCase; }
            set { base.CharCase = value; }
        }

        [Browsable(true), DefaultValue(8)]
        public int DropDownCount
        {
            get { return base.DropDownCount; }
            [param: In]
            set { base.DropDownCount = value; }
        }

        [Browsable(true)]
        public int ItemHeight
        {
            get { return base.ItemHeight; }
            set { base.ItemHeight = value; }
        }

        [Browsable(true), DefaultValue(0)]
        public int MaxLength
        {
            get { return base.MaxLength; }
            set { base.MaxLength = value; }
        }

        /// <summary>
        /// Bevel settings forward straight to the base control; this class adds no drawing of its
        /// own.
        /// </summary>
        [Browsable(true), DefaultValue((short)15)]
        public TBevelEdges BevelEdges
        {
            get { return base.BevelEdges; }
            [param: In]
            set { base.BevelEdges = value; }
        }

        [DefaultValue((short)2), Browsable(true)]
        public TBevelCut BevelInner
        {
            get { return base.BevelInner; }
            [param: In]
            set { base.BevelInner = value; }
        }

        [DefaultValue((short)0), Browsable(true)]
        public TBevelKind BevelKind
        {
            get { return base.BevelKind; }
            [param: In]
            set { base.BevelKind = value; }
        }

        [DefaultValue((short)1), Browsable(true)]
        public TBevelCut BevelOuter
        {
            get { return base.BevelOuter; }
            [param: In]
            set { base.BevelOuter = value; }
        }

        public TColor get_Color()
        {
            return Color;
        }
        public void set_Color(TColor Value)
        {
            Color = Value;
        }
        public bool stored_Color()
        {
            return base.stored_Color();
        }

        [Browsable(true), DefaultValue((short)0)]
        public bool ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        /// <summary>
        /// Event accessors expose the inherited handlers without extra logic. A handler set through
        /// set_OnChange runs from base.Change, at the end of the Change override.
        /// </summary>
        public TNotifyEvent get_OnChange()
        {
            return OnChange;
        }
        public void set_OnChange(TNotifyEvent Value)
        {
            OnChange = Value;
        }

        public TNotifyEvent get_OnClick()
        {
            return OnClick;
        }
        public void set_OnClick(TNotifyEvent Value)
        {
            OnClick = Value;
        }
        /// <summary>
        /// OnClick is the only event here with a stored_ method, and that method defers to the
        /// base.
        /// </summary>
        public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        public TNotifyEvent get_OnCloseUp()
        {
            return OnCloseUp;
        }
        public void set_OnCloseUp(TNotifyEvent Value)
        {
            OnCloseUp = Value;
        }

        public TContextPopupEvent get_OnContextPopup()
        {
            return OnContextPopup;
        }
        public void set_OnContextPopup(TContextPopupEvent Value)
        {
            OnContextPopup = Value;
        }

        public TNotifyEvent get_OnDblClick()
        {
            return OnDblClick;
        }
        public void set_OnDblClick(TNotifyEvent Value)
        {
            OnDblClick = Value;
        }

        public TDrawItemEvent get_OnDrawItem()
        {
            return OnDrawItem;
        }
        public void set_OnDrawItem(TDrawItemEvent Value)
        {
            OnDrawItem = Value;
        }

        public TNotifyEvent get_OnDropDown()
        {
            return OnDropDown;
        }
        public void set_OnDropDown(TNotifyEvent Value)
        {
            OnDropDown = Value;
        }

        public TNotifyEvent get_OnEnter()
        {
            return OnEnter;
        }
        public void set_OnEnter(TNotifyEvent Value)
        {
            OnEnter = Value;
        }

        public TNotifyEvent get_OnExit()
        {
            return OnExit;
        }
        public void set_OnExit(TNotifyEvent Value)
        {
            OnExit = Value;
        }

        public TKeyEvent get_OnKeyDown()
        {
            return OnKeyDown;
        }
        public void set_OnKeyDown(TKeyEvent Value)
        {
            OnKeyDown = Value;
        }

        public TKeyPressEvent get_OnKeyPress()
        {
            return OnKeyPress;
        }
        public void set_OnKeyPress(TKeyPressEvent Value)
        {
            OnKeyPress = Value;
        }

        public TKeyEvent get_OnKeyUp()
        {
            return OnKeyUp;
        }
        public void set_OnKeyUp(TKeyEvent Value)
        {
            OnKeyUp = Value;
        }

        public TMeasureItemEvent get_OnMeasureItem()
        {
            return OnMeasureItem;
        }
        public void set_OnMeasureItem(TMeasureItemEvent Value)
        {
            OnMeasureItem = Value;
        }

        /// <summary>
        /// OnSelect is the last republished event. Like the others, it passes the handler through
        /// unchanged.
        /// </summary>
        public TNotifyEvent get_OnSelect()
        {
            return OnSelect;
        }
        public void set_OnSelect(TNotifyEvent Value)
        {
            OnSelect = Value;
        }

        /// <summary>
        /// Published detailed type. Reading returns the field, not the current item. Writing goes
        /// through SetSelectedAccountType, so it also moves ItemIndex when the list already holds
        /// the matching name.
        /// </summary>
        [DefaultValue((short)3), Browsable(true)]
        public TAccountType SelectedExtendedAccountType
        {
            get { return FSelectedExtendedAccountType; }
            [param: In]
            set { SetSelectedAccountType(value); }
        }
    }
}
