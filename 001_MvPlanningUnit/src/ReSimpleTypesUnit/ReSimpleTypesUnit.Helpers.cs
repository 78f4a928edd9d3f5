/*
 * Provides static set helpers for two representations. TTemplateTypes is a single byte in which
 * bit n marks TTemplateType member n as present. Numbers is a byte array that is changed only
 * through routines of the Delphi System unit. Each set operation takes the set by ref and changes
 * it in place, so the caller's own variable sees the result. Both helper classes also carry the
 * same TObject-style members, and each of those forwards unchanged to TObjectHelper with this
 * instance or the metaclass passed as Self.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ReSimpleTypesUnit
{
  [TUnitNameAttribute("ReSimpleTypesUnit")]
  public partial class TTemplateTypesHelper
  {
    /// <summary>
    /// Zeroing the byte removes every member, so InSet then reports false for any TemplateType.
    /// </summary>
    public static void ClearSet(ref TTemplateTypes TemplateTypes)
    {
      TemplateTypes = 0;
    }

    public static void IncludeInSet(TTemplateType TemplateType, ref TTemplateTypes TemplateTypes)
    {
      // Builds the member's bit as 1 shifted left by its ordinal, passes it through the System
      // unit routine, and ORs the result into the byte. For ordinal 3 the bit is 8, so a set of
      // 0x01 becomes 0x09. Including a member that is already present leaves the set unchanged.
      TemplateTypes = (TTemplateTypes) ((byte) TemplateTypes | ((byte) Borland.Delphi.Units.System.__n6ffda8d2dab056e496fa4ef9((uint) (1 << (int) TemplateType), 1, 0, 1, 0)));
    }

    public static void ExcludeFromSet(TTemplateType TemplateType, ref TTemplateTypes TemplateTypes)
    {
      // Clears the member's bit by ANDing with its complement. For ordinal 3, a set of 0x09
      // becomes 0x01. Excluding a member that is absent leaves the set unchanged.
      TemplateTypes = (TTemplateTypes) ((byte) TemplateTypes & ~((byte) Borland.Delphi.Units.System.__n6ffda8d2dab056e496fa4ef9((uint) (1 << (int) TemplateType), 1, 0, 1, 0)));
    }

    public static bool InSet(TTemplateType TemplateType, ref TTemplateTypes TemplateTypes)
    {
      // Ordinals of 8 or more are reported as absent without shifting, because a byte holds only
      // bits 0 to 7. Otherwise the result is whether bit TemplateType is set; for example, ordinal
      // 2 tests mask 4. TemplateTypes is only read here despite being passed by ref.
      return (((byte) TemplateType < 8 ? ((byte) TemplateTypes) & (1 << (byte) TemplateType) : 0) != 0);
    }

    /// <summary>
    /// Releases the instance through TObjectHelper; the members below follow the same forwarding
    /// pattern.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(MetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }

  [TUnitNameAttribute("ReSimpleTypesUnit")]
  public partial class TNumbersHelper
  {
    public static void IncludeInSet(byte Num, ref byte[] Numbers)
    {
      // Num goes through two System unit routines, each given the argument 32. Their result and
      // Numbers, passed by ref, go to a third routine, so the caller's array reference may be
      // replaced.
      Borland.Delphi.Units.System.__nbe32fdd6695499eda9bd64ae(ref Numbers, Borland.Delphi.Units.System.__ndd0bc984e99de013e47bfd4b(Borland.Delphi.Units.System.__n60146a5443088038c964edc9(Num, 32), 32, 0, 32, 0), 32);
    }

    public static void ExcludeFromSet(byte Num, ref byte[] Numbers)
    {
      // Converts Num exactly as IncludeInSet does; only the final routine differs. Keep the
      // conversion arguments of the two methods identical so that including and excluding the same
      // Num stay symmetric.
      Borland.Delphi.Units.System.__n49b18a375d8b7f209bd542fc(ref Numbers, Borland.Delphi.Units.System.__ndd0bc984e99de013e47bfd4b(Borland.Delphi.Units.System.__n60146a5443088038c964edc9(Num, 32), 32, 0, 32, 0), 32);
    }

    public static bool InSet(byte Num, ref byte[] Numbers)
    {
      // Numbers is handed on by value here, so this call cannot reassign the caller's array
      // reference even though the parameter is ref.
      return Borland.Delphi.Units.System.__n46ad78fe9814556cf167f535(Numbers, Num, 32);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(MetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
