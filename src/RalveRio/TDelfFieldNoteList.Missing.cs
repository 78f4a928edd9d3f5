// RalveRio's field-note members that the unit calls and its file lacks: the notes of one form page are kept in the
// page's "FieldNotes" attribute (sid<page>) as an encoded list of (field no,"title","expr","comment") tuples;
// each note's value is the field's "value" attribute (F<no>).
using System;
using DelfAddressUnit;
using DelfAttributesUnit;
using SimpleObjects;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace RalveRio
{
  public partial class TDelfFieldNote
  {
    public override void SetFieldValue(double Value)
    {
      if (TDelfAttributes.GetKind(FAddress) == TDelfAttributeKind.dakInt) TDelfAttributes.SetIntAttribute(FAddress, (int)Math.Round(Value));
      else if (TDelfAttributes.GetKind(FAddress) == TDelfAttributeKind.dakFloat) TDelfAttributes.SetFloatAttribute(FAddress, Value);
    }
  }

  public partial class TDelfFieldNoteList
  {
    /// <summary>The note of a field number, or null.</summary>
    public TDelfFieldNote FindFieldNote(uint FieldNo)
    {
      for (int I = 0; I < Count; I++) if (this[I].FFieldNo == FieldNo) return this[I];
      return null;
    }

    /// <summary>Loads the notes of one page; false when the page has no field-note attribute.</summary>
    public bool FillList(string Package, int Root, string FormId, int Instance, int PageIndex)
    {
      FFormId = FormId; FPageIndex = PageIndex;
      FAddress = TDelfAddressFactory.New(Package, Root, FormId, Instance, "sid" + SysUtils.IntToStr(PageIndex), "", "", -1, "", "FieldNotes", false);
      if (FAddress == null) return false;
      FillCnvList(TDelfAttributes.GetEncodedAttribute(FAddress));
      for (int I = 0; I < Count; I++)
      {
        TDelfFieldNote Note = this[I];
        Note.FAddress = TDelfAddressFactory.New(Package, Root, FormId, Instance, "sid" + SysUtils.IntToStr(PageIndex), "", "", -1, "F" + SysUtils.IntToStr(Note.FFieldNo), "value", false);
      }
      return true;
    }

    /// <summary>Asks the host to repaint the fields of the notes and of the notes removed since the last save.</summary>
    public void RedrawFields()
    {
      if (FOnUpdateField == null || FAddress == null) return;
      for (int I = 0; I < Count; I++) FOnUpdateField(this, FAddress.Root, FFormId, FAddress.Instance, FPageIndex, this[I].FFieldNo);
      for (int I = 0; I < FRemovedFieldNotes.Count; I++) FOnUpdateField(this, FAddress.Root, FFormId, FAddress.Instance, FPageIndex, (uint)((TIntegerObject)FRemovedFieldNotes[I]).Value);
    }

    /// <summary>Writes the notes back to the page's attribute, repaints their fields and refreshes the other lists of the page.</summary>
    public override void Save()
    {
      string Encoded = "";
      for (int I = 0; I < Count; I++)
      {
        string Tuple = this[I].ToString();
        if (Tuple != "") Encoded = Encoded + (Encoded == "" ? "" : ",") + Tuple;
      }
      TDelfAttributes.SetEncodedAttribute(FAddress, "[" + Encoded + "]");
      RedrawFields();
      FRemovedFieldNotes.Clear();
      NotifyChanged();
    }
  }
}
