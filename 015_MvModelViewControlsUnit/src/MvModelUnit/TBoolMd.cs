/*
 * A boolean model field that also carries a three-way checkbox state: checked, unchecked or
 * grayed. Reads and writes go through the Value and State properties. Each of these can be
 * redirected to the OnVirtualGetData, OnVirtualGetState and OnVirtualSetData callbacks instead of
 * using the stored FValue and FState. Every write ends in SetValueAndState, which notifies
 * observers and checks for a grid update. The field is saved to XML and read back as a child "v"
 * node holding "t", "f" or "g", and a missing node means the field is undefined.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvModelUnit;

[TUnitName("MvModelUnit")]
public partial class TBoolMd : TFldMd
{
    /// <summary>
    /// Stored checkbox state, which GetState uses only when neither virtual getter is assigned.
    /// </summary>
    internal TCheckBoxState FState;
    internal bool FValue;
    internal TGetBoolValueEvent FVirtualGetData;
    internal TGetBoolStateEvent FVirtualGetState;
    internal TSetBoolValueEvent FVirtualSetData;

    /// <summary>
    /// Returns the virtual getter's result when one is assigned, and otherwise the stored FValue.
    /// </summary>
    internal bool GetValue()
    {
        bool result;
        if (FVirtualGetData != null)
        {
            result = FVirtualGetData(this);
        }
        else
        {
            result = FValue;
        }
        return result;
    }

    /// <summary>
    /// Maps true to cbChecked and false to cbUnchecked, so assigning Value never produces a grayed
    /// state.
    /// </summary>
    internal void SetValue(bool aValue)
    {
        if (aValue)
        {
            SetValueAndState(aValue, TCheckBoxState.cbChecked);
        }
        else
        {
            SetValueAndState(aValue, TCheckBoxState.cbUnchecked);
        }
    }

    internal void SetVirtualGetData(TGetBoolValueEvent VirtualGetData)
    {
        FVirtualGetData = VirtualGetData;
    }

    /// <summary>
    /// An explicit state getter wins. Failing that, a data getter alone yields checked or unchecked
    /// from Value, never grayed. Only when neither getter is assigned is the stored FState
    /// returned.
    /// </summary>
    internal TCheckBoxState GetState()
    {
        TCheckBoxState result;
        if (FVirtualGetState != null)
        {
            result = FVirtualGetState(this);
        }
        else if (FVirtualGetData != null)
        {
            if (Value)
            {
                result = TCheckBoxState.cbChecked;
            }
            else
            {
                result = TCheckBoxState.cbUnchecked;
            }
        }
        else
        {
            result = FState;
        }
        return result;
    }

    internal void SetState(TCheckBoxState aValue)
    {
        // The comparison is against the stored FState, not the state a virtual getter reports, so
        // a write equal to FState is skipped even when callbacks are in use.
        if (aValue != FState)
        {
            // Grayed and unchecked both carry the value false; only cbChecked maps to true.
            if ((aValue == TCheckBoxState.cbGrayed) || (aValue == TCheckBoxState.cbUnchecked))
            {
                SetValueAndState(false, aValue);
            }
            else
            {
                SetValueAndState(true, aValue);
            }
        }
    }

    internal void SetValueAndState(bool aValue, TCheckBoxState aState)
    {
        // With a virtual setter, the stored fields, Defined and Changed are left untouched, and
        // observers are notified on every call without any change check.
        if (FVirtualSetData != null)
        {
            FVirtualSetData(this, aValue, aState);
            NotifyObservers(TObserverEvent.oeChanged, null, -1);
            CheckForGridUpdate();
        }
        else
        {
            // Without a virtual setter, a write that changes neither value nor state does nothing,
            // so no notification fires.
            if ((aValue != FValue) || (aState != FState))
            {
                // The fields are assigned before NotifyObservers, so observers that read Value or
                // State see the new data. Any write that takes effect also makes the field
                // defined.
                FValue = aValue;
                FState = aState;
                Defined = true;
                NotifyObservers(TObserverEvent.oeChanged, null, -1);
                CheckForGridUpdate();
                Changed = true;
            }
        }
    }

    /// <summary>
    /// Starts unchecked and undefined until a value is written.
    /// </summary>
    public TBoolMd(string Id, [DefaultParameterValue("")] string Caption) : base(Id, Caption)
    {
        FValue = false;
        FState = TCheckBoxState.cbUnchecked;
        Defined = false;
    }

    public TBoolMd(string Id, bool DefaultValue, [System.Runtime.InteropServices.Optional, DefaultParameterValue(true)] bool aDefined) : this(Id, "", DefaultValue, aDefined) { }

    /// <summary>
    /// Derives the initial state from DefaultValue. Because aDefined defaults to true, a default
    /// given here counts as a defined value.
    /// </summary>
    public TBoolMd(string Id, string Caption, bool DefaultValue, [System.Runtime.InteropServices.Optional, DefaultParameterValue(true)] bool aDefined) : base(Id)
    {
        FValue = DefaultValue;
        if (FValue)
        {
            FState = TCheckBoxState.cbChecked;
        }
        else
        {
            FState = TCheckBoxState.cbUnchecked;
        }
        Defined = aDefined;
    }

    /// <summary>
    /// Lets the base constructor read the common XML first, then loads the value node through
    /// SetXmlValue.
    /// </summary>
    [TIdentifier("CreateXml")]
    public TBoolMd(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone)] TMd.__n61fe8b8c67aa6043a72eb7fa v) : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone) { SetXmlValue(ModelElement); }

    public TBoolMd(string Id) : base(Id)
    {
    }

    public TBoolMd()
    {
    }

    /// <summary>
    /// Writes false through the Value setter, which gives cbUnchecked and the usual notification;
    /// it does not make the field undefined.
    /// </summary>
    public override void Clear()
    {
        Value = false;
    }

    public override TFldMd Duplicate()
    {
        // Copies the stored value, the defined flag, the virtual data and the value callbacks. The
        // copy starts in the state derived from FValue.
        TFldMd result = new TBoolMd(Id, FValue, true);
        result.FDefined = FDefined;
        result.VirtualData = VirtualData;
        (result as TBoolMd).FVirtualGetData = FVirtualGetData;
        (result as TBoolMd).FVirtualSetData = FVirtualSetData;
        return result;
    }

    public override bool IsEqual(TFldMd FldMd)
    {
        bool result;
        // Equal only to another TBoolMd with the same value and the same Defined flag. The
        // checkbox state is not compared, so a grayed field and an unchecked field that both hold
        // false match.
        if (!(FldMd is TBoolMd) || (FValue != (FldMd as TBoolMd).Value) || (Defined != FldMd.Defined))
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    public override void SetXmlValue(IXMLNode ModelElement)
    {
        // The presence of the v child alone sets Defined. When the child is absent, the stored
        // value and state stay as they were.
        ModelElement = ModelElement.GetChildNodes().FindNode("v");
        Defined = ModelElement != null;
        if (FDefined)
        {
            string v = ModelElement.GetText();
            // Matching is ordinal: "g" sets only the grayed state, "t" means true, and any other
            // text reads as false and unchecked.
            if (System.String.CompareOrdinal(v, "g") == 0)
            {
                FState = TCheckBoxState.cbGrayed;
            }
            else
            {
                FValue = System.String.CompareOrdinal(v, "t") == 0;
                if (FValue)
                {
                    FState = TCheckBoxState.cbChecked;
                }
                else
                {
                    FState = TCheckBoxState.cbUnchecked;
                }
            }
        }
    }

    public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
    {
        // The base element is written first. A v child is appended only when the field is defined,
        // and grayed takes priority over the value.
        IXMLNode result = base.ToXmlElement(ParentElement, Param);
        if (FDefined)
        {
            if (FState == TCheckBoxState.cbGrayed)
            {
                TMd.AppendTextNode(result, "v", "g");
            }
            else if (FValue)
            {
                TMd.AppendTextNode(result, "v", "t");
            }
            else
            {
                TMd.AppendTextNode(result, "v", "f");
            }
        }
        return result;
    }

    /// <summary>
    /// Format is ignored. The possibly virtual Value renders as "X" when true and as an empty
    /// string when false.
    /// </summary>
    public override string ToString(string Format)
    {
        string result;
        if (Value)
        {
            result = "X";
        }
        else
        {
            result = "";
        }
        return result;
    }

    public override IxreVo.TAddressType GetAddressType()
    {
        return IxreVo.TAddressType.atBoolean;
    }

    public override bool ValueAsBoolean()
    {
        return Value;
    }

    [Browsable(false)]
    public bool Value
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

    [Browsable(false)]
    public TCheckBoxState State
    {
        get
        {
            return GetState();
        }
        set
        {
            SetState(value);
        }
    }

    /// <summary>
    /// These accessors are Synchronized, so each call locks on the instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TGetBoolValueEvent get_OnVirtualGetData()
    {
        return FVirtualGetData;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnVirtualGetData(TGetBoolValueEvent VirtualGetData)
    {
        SetVirtualGetData(VirtualGetData);
    }

    /// <summary>
    /// The event holds a single handler: add replaces any previous one, and remove clears it
    /// whatever handler is passed.
    /// </summary>
    [Browsable(false)]
    public event TGetBoolValueEvent OnVirtualGetData
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnVirtualGetData(value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            set_OnVirtualGetData(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TGetBoolStateEvent get_OnVirtualGetState()
    {
        return FVirtualGetState;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnVirtualGetState(TGetBoolStateEvent Value)
    {
        FVirtualGetState = Value;
    }

    /// <summary>
    /// Same single-handler replace-and-clear behaviour as OnVirtualGetData.
    /// </summary>
    [Browsable(false)]
    public event TGetBoolStateEvent OnVirtualGetState
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnVirtualGetState(value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            set_OnVirtualGetState(null);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TSetBoolValueEvent get_OnVirtualSetData()
    {
        return FVirtualSetData;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnVirtualSetData(TSetBoolValueEvent Value)
    {
        FVirtualSetData = Value;
    }

    /// <summary>
    /// Same single-handler replace-and-clear behaviour as OnVirtualGetData.
    /// </summary>
    [Browsable(false)]
    public event TSetBoolValueEvent OnVirtualSetData
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            set_OnVirtualSetData(value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            set_OnVirtualSetData(null);
        }
    }
}
