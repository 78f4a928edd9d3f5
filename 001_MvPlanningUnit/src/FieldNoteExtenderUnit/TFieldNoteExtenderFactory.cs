using System;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace FieldNoteExtenderUnit
{
  public partial class TFieldNoteExtenderFactory : IMvExtenderFactory
  {
    /// <summary>
    /// Every new note extender starts with empty text; its owner is set later through Init.
    /// </summary>
    public IMvExtender New()
    {
    return new TFieldNoteExtender("");
    }

    /// <summary>
    /// Lifetime and class queries go through the Delphi object helper, as for the other extender
    /// factories.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free((object) this);
    }

    public TMetaClass ClassType()
    {
      return (Borland.Delphi.TMetaClass)TObjectHelper.ClassType((object) this);
    }

    /// <summary>
    /// Class-level queries take the class reference and forward it as a metaclass.
    /// </summary>
    public static string ClassName(TFieldNoteExtenderFactory.ClassRef Self)
    {
      return TObjectHelper.ClassName((TMetaClass) Self);
    }

    public static bool ClassNameIs(TFieldNoteExtenderFactory.ClassRef Self, string Name)
    {
      return TObjectHelper.ClassNameIs((TMetaClass) Self, Name);
    }

    public static TMetaClass ClassParent(TFieldNoteExtenderFactory.ClassRef Self)
    {
      return (Borland.Delphi.TMetaClass)TObjectHelper.ClassParent((TMetaClass) Self);
    }

    public static System.Type ClassInfo(TFieldNoteExtenderFactory.ClassRef Self)
    {
      return TObjectHelper.ClassInfo((TMetaClass) Self);
    }

    public static bool InheritsFrom(TFieldNoteExtenderFactory.ClassRef Self, TMetaClass AClass)
    {
      return TObjectHelper.InheritsFrom((TMetaClass) Self, AClass);
    }

    public static System.Reflection.MemberInfo MethodAddress(
      TFieldNoteExtenderFactory.ClassRef Self,
      string AName)
    {
      return TObjectHelper.MethodAddress((TMetaClass) Self, AName);
    }

    public static string MethodName(
      TFieldNoteExtenderFactory.ClassRef Self,
      System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName((TMetaClass) Self, ACode);
    }

    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress((object) this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch((object) this, ref Message);
    }
  }
}
