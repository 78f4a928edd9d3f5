/*
 * Holds one wcgw entry of an audit step: a guid, text, "on" and special-risk flags, account claim
 * references kept as one string, and a list of control reference ids. The base model is built with
 * the fixed name "wcgw". Editable properties go through setters that set Changed only on a real
 * difference. Guid and CtrlRefs have no setter, and edits made directly on the CtrlRefs list do
 * not touch Changed. The XML constructor and ToXmlElement read and write the same child elements,
 * and Destroy frees the list that both constructors create.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using static Borland.Vcl.Units.SysUtils;
using static MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit;

namespace MvAuditStepModelsUnit;

[TUnitName("MvAuditStepModelsUnit")]
public partial class TWcgwMd : TMd
{
    internal string FGuid;
    internal bool FIsOn;
    internal bool FSpecialRisk;
    internal string FText;
    internal string FAccountClaimRefs;
    /// <summary>
    /// Created by both constructors and freed in Destroy. Each entry is one trimmed control id.
    /// </summary>
    internal TStringList? FCtrlRefs;

    internal void SetAccountClaimRefs(string Value)
    {
        if (string.Compare(FAccountClaimRefs, Value) != 0)
        {
            FAccountClaimRefs = Value;
            Changed = true;
        }
    }

    internal void SetText(string Value)
    {
        if (string.Compare(FText, Value) != 0)
        {
            FText = Value;
            Changed = true;
        }
    }

    internal void SetIsOn(bool Value)
    {
        if (FIsOn != Value)
        {
            FIsOn = Value;
            Changed = true;
        }
    }

    internal void SetSpecialRisk(bool Value)
    {
        if (FSpecialRisk != Value)
        {
            FSpecialRisk = Value;
            Changed = true;
        }
    }

    public TWcgwMd(
        string Guid,
        string Text,
        bool IsOn,
        bool SpecialRisk,
        string AccountClaimRefs
    )
        : base("wcgw")
    {
        FGuid = Guid;
        FIsOn = IsOn;
        FSpecialRisk = SpecialRisk;
        FText = Text;
        FAccountClaimRefs = AccountClaimRefs;
        FCtrlRefs = new TStringList();
    }

    [TIdentifier("CreateXml")]
    public TWcgwMd(
        IXMLNode ModelElement,
        string FileVersion,
        [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mk_default)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a
    )
        : base(ModelElement, FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mk_default)
    {
        FGuid = ModelElement
            .GetChildNodes()
            .GetNode("guid")
            .GetText();
        IXMLNode child;
        var e = ModelElement
            .GetChildNodes()
            .FindNode("on");
        // Any "on" node that is found is parsed. A missing one, as in template output, gives
        // false.
        if (e != null)
        {
            FIsOn = StrToBoolean(e.GetText());
        }
        else
        {
            FIsOn = false;
        }
        FSpecialRisk = StrToBoolean(BasicXmlUnit.TXml.GetTextElement(ModelElement, "special-risk"));
        FText = TXml.FilterCrLf(TXml.TFilterMode.fmTrimLen, BasicXmlUnit.TXml.GetTextElement(ModelElement, "text"));
        FAccountClaimRefs = BasicXmlUnit.TXml.GetTextElement(ModelElement, "crefs");
        FCtrlRefs = new TStringList();
        e = ModelElement
            .GetChildNodes()
            .FindNode("ctrl-refs");
        // If "ctrl-refs" is missing, e is null, child becomes null and the list stays empty.
        child = e?.GetChildNodes()
            .First();
        if (child is not null)
        {
            do
            {
                // Only element children named exactly "id" (case-sensitive) are kept. Whitespace
                // text, comments and other elements between them are skipped.
                if (child.GetNodeType() == TNodeType.ntElement && string.Compare(child.GetLocalName(), "id") == 0)
                {
                    FCtrlRefs!.Add(Trim(child.GetText()));
                }

                child = child.NextSibling();
            } while (child is not null);
        }
    }

    public override void Destroy()
    {
        // Disposed_ makes repeated calls do nothing, so the list is freed only once, before the
        // base teardown.
        if (!Disposed_)
        {
            FCtrlRefs!.Free();
            base.Destroy();
            Disposed_ = true;
        }
    }

    public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
    {
        IXMLNode result = base.ToXmlElement(ParentElement, Param), e;
        int last, i;
        bool reWriteXmlParam;
        if (Param is not null && Param is TReWriteXmlParam param && param.IsAuditStepTemplate)
            reWriteXmlParam = true;
        else
            reWriteXmlParam = false;
        AppendTextNode(this, result, "guid", FGuid);
        // Template output (a TReWriteXmlParam with IsAuditStepTemplate set) leaves out "on", which
        // loads back as false.
        if (!reWriteXmlParam)
            AppendTextNode(this, result, "on", BooleanToStr(FIsOn));
        AppendTextNode(this, result, "special-risk", BooleanToStr(FSpecialRisk));
        AppendTextNode(this, result, "text", FText);
        AppendTextNode(this, result, "crefs", FAccountClaimRefs);
        // "ctrl-refs" is always written, even with no ids, in which case it is empty and loads
        // back as an empty list.
        e = result.AddChild("ctrl-refs");
        {
            // Counted loop: with three ids, last becomes 3 after the increment and i runs 0, 1, 2.
            // With no ids the body is skipped.
            last = FCtrlRefs!.Count - 1;
            i = 0;
            if (last >= i)
            {
                last++;
                do
                {
                    AppendTextNode(this, e, "id", FCtrlRefs!.get_Strings(i));
                    i++;
                } while (i != last);
            }
        }

        return result;
    }

    [Browsable(false)]
    public string Guid => FGuid;

    [Browsable(false)]
    public bool IsOn
    {
        get => FIsOn;
        set => SetIsOn(value);
    }

    [Browsable(false)]
    public bool SpecialRisk
    {
        get => FSpecialRisk;
        set => SetSpecialRisk(value);
    }

    [Browsable(false)]
    public string Text
    {
        get => FText;
        set => SetText(value);
    }

    [Browsable(false)]
    public string AccountClaimRefs
    {
        get => FAccountClaimRefs;
        set => SetAccountClaimRefs(value);
    }

    [Browsable(false)]
    public TStringList? CtrlRefs => FCtrlRefs;
}
