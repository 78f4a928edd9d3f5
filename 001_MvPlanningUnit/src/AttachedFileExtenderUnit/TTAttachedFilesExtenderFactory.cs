/*
 * Creates new attached-files extenders on request through New, which is what makes this class
 * usable as an IMvExtenderFactory. Every other member hands its work to TObjectHelper. Instance
 * members pass this, and static members pass a ClassRef, for freeing, class and parent lookup,
 * inheritance tests, method and field lookup, and message dispatch.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace AttachedFileExtenderUnit
{
  public partial class TTAttachedFilesExtenderFactory : IMvExtenderFactory
  {
    /// <summary>
    /// Each call constructs a separate TAttachedFilesExtender with no arguments; nothing is cached,
    /// so two calls never return the same extender.
    /// </summary>
    public IMvExtender New()
    {
    return new TAttachedFilesExtender();
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TMetaClass ClassType()
    {
      return (TMetaClass)TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries take a ClassRef rather than an instance, so they can be asked without
    /// creating a factory.
    /// </summary>
    public static string ClassName(TTAttachedFilesExtenderFactory.ClassRef Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(TTAttachedFilesExtenderFactory.ClassRef Self, string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    public static TMetaClass ClassParent(TTAttachedFilesExtenderFactory.ClassRef Self)
    {
      return (Borland.Delphi.TMetaClass)TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(TTAttachedFilesExtenderFactory.ClassRef Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(TTAttachedFilesExtenderFactory.ClassRef Self, TMetaClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static System.Reflection.MemberInfo MethodAddress(
      TTAttachedFilesExtenderFactory.ClassRef Self,
      string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(
      TTAttachedFilesExtenderFactory.ClassRef Self,
      System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    /// <summary>
    /// Message is passed by reference, so whatever handler TObjectHelper reaches can replace it and
    /// the caller sees the new value.
    /// </summary>
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
