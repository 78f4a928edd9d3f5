/*
 * Supplies new field-note extenders through New, each one starting with empty text. The other
 * members forward object and class queries to TObjectHelper, passing this for instance calls or a
 * ClassRef for static ones.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace FieldNoteExtenderUnit
{
  public partial class TFieldNoteExtenderFactory : IMvExtenderFactory
  {
    /// <summary>
    /// The empty string means a new note has no text until Load or the Text property fills it. Its
    /// owner stays unset until Init is called, so Init has to come before any Text assignment.
    /// </summary>
    public IMvExtender New()
    {
    return new TFieldNoteExtender("");
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TMetaClass ClassType()
    {
      return (Borland.Delphi.TMetaClass)TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// The static queries take a ClassRef instead of an instance, so they work without creating a
    /// factory.
    /// </summary>
    public static string ClassName(TFieldNoteExtenderFactory.ClassRef Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(TFieldNoteExtenderFactory.ClassRef Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    public static TMetaClass ClassParent(TFieldNoteExtenderFactory.ClassRef Self)
    {
      return (Borland.Delphi.TMetaClass)TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(TFieldNoteExtenderFactory.ClassRef Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(TFieldNoteExtenderFactory.ClassRef Self, TMetaClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static System.Reflection.MemberInfo MethodAddress(
      TFieldNoteExtenderFactory.ClassRef Self,
      string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(
      TFieldNoteExtenderFactory.ClassRef Self,
      System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    /// <summary>
    /// Message is passed by reference, so the dispatched handler can change it in place.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
