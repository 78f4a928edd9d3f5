/*
 * Holds a post type: a guid string and sort and multiple flags, alongside the id and caption kept
 * by the base model. Setters update a field only when the value differs, and then set Changed. The
 * XML constructor reads the "guid", "sort" and "multiple" elements that ToXmlElement appends after
 * the base content.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using static MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit;

namespace MvAuditStepModelsUnit;

[TUnitName("MvAuditStepModelsUnit")]
public partial class TPostTypeMd : TMd
{
    internal string FGuid;
    internal bool FSort;
    internal bool FMultiple;

    internal void SetGuid(string Value)
    {
        // The comparison is case-sensitive, so a guid that differs only in letter case still
        // counts as a change and sets Changed.
        if (string.Compare(FGuid, Value) != 0)
        {
            FGuid = Value;
            Changed = true;
        }
    }

    internal void SetMultiple(bool Value)
    {
        if (FMultiple != Value)
        {
            FMultiple = Value;
            Changed = true;
        }
    }

    internal void SetSort(bool Value)
    {
        if (FSort != Value)
        {
            FSort = Value;
            Changed = true;
        }
    }

    /// <summary>
    /// Fields are assigned directly, bypassing the setters, so construction does not set Changed.
    /// </summary>
    public TPostTypeMd(string Id, string Caption, string Guid, bool Sort, bool Multiple) : base(Id, Caption)
    {
        FGuid = Guid;
        FSort = Sort;
        FMultiple = Multiple;
    }

    [TIdentifier("CreateXml")]
    public TPostTypeMd(
        IXMLNode ModelElement,
        string FileVersion,
        [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mk_default)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a
    )
        : base(ModelElement, FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.mk_default)
    {
        FGuid = BasicXmlUnit.TXml.GetTextElement(ModelElement, "guid");
        // Both flags are parsed with StrToBoolean from the text that BooleanToStr writes, so saved
        // values come back unchanged.
        FSort = StrToBoolean(BasicXmlUnit.TXml.GetTextElement(ModelElement, "sort"));
        FMultiple = StrToBoolean(BasicXmlUnit.TXml.GetTextElement(ModelElement, "multiple"));
    }

    public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
    {
        IXMLNode result = base.ToXmlElement(ParentElement, Param);
        AppendTextNode(this, result, "guid", FGuid);
        AppendTextNode(this, result, "sort", BooleanToStr(FSort));
        AppendTextNode(this, result, "multiple", BooleanToStr(FMultiple));
        return result;
    }

    [Browsable(false)]
    public string Guid
    {
        get => FGuid;
        set => SetGuid(value);
    }

    [Browsable(false)]
    public bool Sort
    {
        get => FSort;
        set => SetSort(value);
    }

    [Browsable(false)]
    public bool Multiple
    {
        get => FMultiple;
        set => SetMultiple(value);
    }
}
