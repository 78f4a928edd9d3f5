/*
 * Holds one control entry of an audit step: its text, a type-of-control value, "on" and
 * special-risk flags, and a test flag with a test text. Each property setter writes its field only
 * when the new value differs, and only then sets the inherited Changed flag. The XML constructor
 * reads the same child elements that ToXmlElement writes, so a model can be saved and loaded
 * again. TypeOfControlStr and StrToTypeOfControl turn the enum into its short text form and back
 * on both of these paths.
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
public partial class TCtrlMd : TMd
{
    internal bool FIsOn;
    internal bool FSpecialRisk;
    internal string FText;
    internal TTypeOfControl FTypeOfControl;
    internal bool FTestIsOn;
    internal string FTestOfControl;

    /// <summary>
    /// All six setters follow this pattern. Assigning the current value leaves Changed untouched,
    /// so Changed reports only real edits.
    /// </summary>
    internal void SetTypeOfControl(TTypeOfControl Value)
    {
        if (FTypeOfControl != Value)
        {
            FTypeOfControl = Value;
            Changed = true;
        }
    }

    internal void SetText(string Value)
    {
        // string.Compare is case-sensitive and culture-aware, so a change of letter case alone
        // counts as a change. Null and an empty string also compare unequal.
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

    internal void SetTestIsOn(bool Value)
    {
        if (FTestIsOn != Value)
        {
            FTestIsOn = Value;
            Changed = true;
        }
    }

    internal void SetTestOfControl(string Value)
    {
        if (string.Compare(FTestOfControl, Value) != 0)
        {
            FTestOfControl = Value;
            Changed = true;
        }
    }

    /// <summary>
    /// Fields are assigned directly rather than through the setters, so construction does not set
    /// Changed.
    /// </summary>
    public TCtrlMd(
        string Guid,
        string Text,
        bool IsOn,
        bool SpecialRisk,
        TTypeOfControl TypeOfControl,
        bool TestIsOn,
        string TestOfControl
    )
        : base(Guid)
    {
        FText = Text;
        FIsOn = IsOn;
        FSpecialRisk = SpecialRisk;
        FTypeOfControl = TypeOfControl;
        FTestIsOn = TestIsOn;
        FTestOfControl = TestOfControl;
    }

    [TIdentifier("CreateXml")]
    public TCtrlMd(
        IXMLNode ModelElement,
        string FileVersion,
        [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mk_default)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a
    )
        : base(ModelElement, FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mk_default)
    {
        // FindNode returns null when "on" is absent. In that case, or when the node is not a text
        // element, IsOn defaults to false.
        var node = ModelElement
            .GetChildNodes()
            .FindNode("on");
        if (node != null && node.GetIsTextElement())
            FIsOn = StrToBoolean(node.GetText());
        else
            FIsOn = false;
        FSpecialRisk = StrToBoolean(BasicXmlUnit.TXml.GetTextElement(ModelElement, "special-risk"));
        FText = TXml.FilterCrLf(TXml.TFilterMode.fmTrimLen, BasicXmlUnit.TXml.GetTextElement(ModelElement, "text"));
        // The type is stored in its language-independent code. Empty or unrecognised text yields
        // tocBlank.
        FTypeOfControl = StrToTypeOfControl(BasicXmlUnit.TXml.GetTextElement(ModelElement, "toc"), true);
        node = ModelElement
            .GetChildNodes()
            .FindNode("test-on");
        if (node != null && node.GetIsTextElement())
            FTestIsOn = StrToBoolean(node.GetText());
        else
            FTestIsOn = false;
        FTestOfControl = TXml.FilterCrLf(TXml.TFilterMode.fmTrimLen, BasicXmlUnit.TXml.GetTextElement(ModelElement, "test-of-ctrl"));
    }

    public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
    {
        IXMLNode result;
        bool reWriteXmlParam;
        result = base.ToXmlElement(ParentElement, Param);
        // Only a TReWriteXmlParam with IsAuditStepTemplate set selects template output. A null
        // Param, or any other kind, writes every element.
        if (Param is not null && Param is TReWriteXmlParam param && param.IsAuditStepTemplate)
            reWriteXmlParam = true;
        else
            reWriteXmlParam = false;
        // Template output leaves out "on" and "test-on". When that XML is loaded through the XML
        // constructor, IsOn and TestIsOn therefore come back false.
        if (!reWriteXmlParam)
            AppendTextNode(this, result, "on", BooleanToStr(FIsOn));
        AppendTextNode(this, result, "special-risk", BooleanToStr(FSpecialRisk));
        AppendTextNode(this, result, "text", FText);
        // This is written with LanguageIndependentText true, matching the read in the XML
        // constructor. For example, tocManualControlsItDependent is written as "M-IT" and read
        // back from "M-IT".
        AppendTextNode(this, result, "toc", TypeOfControlStr(TypeOfControl, true));
        if (!reWriteXmlParam)
            AppendTextNode(this, result, "test-on", BooleanToStr(FTestIsOn));
        AppendTextNode(this, result, "test-of-ctrl", FTestOfControl);
        return result;
    }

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
    public TTypeOfControl TypeOfControl
    {
        get => FTypeOfControl;
        set => SetTypeOfControl(value);
    }

    [Browsable(false)]
    public bool TestIsOn
    {
        get => FTestIsOn;
        set => SetTestIsOn(value);
    }

    [Browsable(false)]
    public string TestOfControl
    {
        get => FTestOfControl;
        set => SetTestOfControl(value);
    }

    [TMethod(4)]
    public static string TypeOfControlStr(TTypeOfControl TypeOfControl, [DefaultParameterValue(false)] bool LanguageIndependentText)
    {
        // A TypeOfControl value outside the five listed cases leaves the result at its default of
        // null.
        string result = default;
        // The language-independent codes are what the XML stores. The other branch gives display
        // text, which differs from the codes only for the two manual kinds.
        if (LanguageIndependentText)
            switch (TypeOfControl)
            {
                case TTypeOfControl.tocBlank:
                    result = "";
                    break;
                case TTypeOfControl.tocManualControls:
                    result = "M";
                    break;
                case TTypeOfControl.tocManualControlsItDependent:
                    result = "M-IT";
                    break;
                case TTypeOfControl.tocApplicationControls:
                    result = "App";
                    break;
                case TTypeOfControl.tocGeneralItControls:
                    result = "IT-Gen";
                    break;
                default:
                    break;
            }
        else
            switch (TypeOfControl)
            {
                case TTypeOfControl.tocBlank:
                    result = "";
                    break;
                case TTypeOfControl.tocManualControls:
                    result = "Manuell";
                    break;
                case TTypeOfControl.tocManualControlsItDependent:
                    result = "Manuell-IT";
                    break;
                case TTypeOfControl.tocApplicationControls:
                    result = "App";
                    break;
                case TTypeOfControl.tocGeneralItControls:
                    result = "IT-Gen";
                    break;
                default:
                    break;
            }

        return result;
    }

    [TMethod(4)]
    public static TTypeOfControl StrToTypeOfControl(string S, [DefaultParameterValue(false)] bool LanguageIndependentText)
    {
        // Starts at tocBlank, so empty or unrecognised text maps to tocBlank, which
        // TypeOfControlStr turns back into "".
        TTypeOfControl result = TTypeOfControl.tocBlank;
        if (LanguageIndependentText)
        {
            // AnsiSameText ignores case, but the codes of one mode are not accepted in the other.
            // "m" gives tocManualControls when LanguageIndependentText is true and tocBlank when
            // it is false, while "App" and "IT-Gen" match in both modes.
            if (AnsiSameText(S, "M"))
                result = TTypeOfControl.tocManualControls;
            else if (AnsiSameText(S, "M-IT"))
                result = TTypeOfControl.tocManualControlsItDependent;
            else if (AnsiSameText(S, "App"))
                result = TTypeOfControl.tocApplicationControls;
            else if (AnsiSameText(S, "IT-Gen"))
                result = TTypeOfControl.tocGeneralItControls;
        }
        else if (AnsiSameText(S, "Manuell"))
            result = TTypeOfControl.tocManualControls;
        else if (AnsiSameText(S, "Manuell-IT"))
            result = TTypeOfControl.tocManualControlsItDependent;
        else if (AnsiSameText(S, "App"))
            result = TTypeOfControl.tocApplicationControls;
        else if (AnsiSameText(S, "IT-Gen"))
            result = TTypeOfControl.tocGeneralItControls;

        return result;
    }
}
