/*
 * Keeps one free-text note for a model object, saves it as a "text" XML child and reads it back
 * from one, and tells the owner's observers when the text changes. Init must run before Text is
 * assigned through the property, because SetText calls NotifyObservers on FOwnerMd and the
 * constructor leaves that field unset. The constructor and Load write FText directly, so they send
 * no notification.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using MvModelUnit;

namespace FieldNoteExtenderUnit
{
  public partial class TFieldNoteExtender : IMvExtender
  {
    /// <summary>
    /// Set only by Init; read only by SetText, to send the change message.
    /// </summary>
    internal TMd FOwnerMd;
    internal string FText;

    internal void SetText(string Value)
    {
      // When the comparison yields 0, the setter returns without storing the value or notifying
      // anyone. Reassigning the same text therefore causes no redraw.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FText, Value) == 0)
        return;
      this.FText = Value;
      // The message carries the owner's address and omeRedraw, so the owner's observers are the
      // ones told, not listeners on this extender.
      this.FOwnerMd.NotifyObservers(new TObserverMessage(TObserverEvent.omeRedraw, this.FOwnerMd.GetAddress(), "Field note updated"));
    }

    public TFieldNoteExtender(string Text)
    {
      this.FText = Text;
    }

    [Browsable(false)]
    public string Text
    {
      get
      {
        return this.FText;
      }
      set
      {
        this.SetText(value);
      }
    }

    /// <summary>
    /// Every instance reports this same fixed string through GetUniqueId, so the id marks the
    /// extender kind rather than one particular note.
    /// </summary>
    public static string GetUniqueExtenderId(TFieldNoteExtender.ClassRef Self)
    {
      return "{9F48DBE4-D52B-4A67-9E9E-C514A9C6F7AB}";
    }

    public string GetUniqueId()
    {
      return TFieldNoteExtender.GetUniqueExtenderId(TFieldNoteExtender.ClassRef.Instance);
    }

    public void Init(TMd Md)
    {
      this.FOwnerMd = Md;
    }

    public object GetAsObject()
    {
      return this;
    }

    public void Save(IXMLNode ParentElement)
    {
      // The child is named "text", which is the same name Load looks up.
      TMd.AppendTextNode(TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c, ParentElement, "text", this.FText);
    }

    public void Load(IXMLNode ParentElement)
    {
      IXMLNode node = ParentElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("text"));
      // If no "text" child exists, the note becomes empty instead of keeping its previous value. A
      // found node's text passes through TXml.FilterCrLf before it is stored.
      if (node != null)
        this.FText = TXml.FilterCrLf(TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, node.GetText());
      else
        this.FText = "";
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TMetaClass ClassType()
    {
      return (TMetaClass)TObjectHelper.ClassType(this);
    }

    public static string ClassName(TFieldNoteExtender.ClassRef Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(TFieldNoteExtender.ClassRef Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    public static TMetaClass ClassParent(TFieldNoteExtender.ClassRef Self)
    {
      return (Borland.Delphi.TMetaClass)TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(TFieldNoteExtender.ClassRef Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(TFieldNoteExtender.ClassRef Self, TMetaClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static System.Reflection.MemberInfo MethodAddress(
      TFieldNoteExtender.ClassRef Self,
      string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(TFieldNoteExtender.ClassRef Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
